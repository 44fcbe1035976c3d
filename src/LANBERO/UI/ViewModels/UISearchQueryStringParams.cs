/*
 * Binds search parameters from the query string for minimal API handlers. The framework calls the
 * static BindAsync, which creates an instance and lets MatchQueryFields copy the recognised keys.
 * Unknown keys are ignored.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;
using System.Reflection;
using LANBERO.Shared.DTOs;

namespace LANBERO.UI.ViewModels;

public class UISearchQueryStringParams : SearchQueryStringParams
{
    public static ValueTask<UISearchQueryStringParams> BindAsync(HttpContext context, ParameterInfo parameter)
    {
        UISearchQueryStringParams queryParam = new UISearchQueryStringParams();

        queryParam.MatchQueryFields(context.Request.Query, queryParam);

        return ValueTask.FromResult(queryParam);
    }

    protected virtual void MatchQueryFields(IQueryCollection queryCollection, UISearchQueryStringParams queryParam)
    {
        foreach (var key in queryCollection.Keys)
        {
            if (key == null) continue;

            StringValues value = queryCollection[key];

            // An empty or absent value skips the key and leaves the property as it was. Repeated
            // keys arrive as one comma-joined string.
            if (string.IsNullOrEmpty(value)) continue;

            try
            {
                // Keys match case-insensitively, so 'PageSize' and 'pagesize' are treated the
                // same.
                switch (key.ToLower())
                {
                    case "filter":
                        queryParam.Filter = value;
                        break;
                    case "page":
                        // A non-numeric page such as 'abc', or a repeated '1,2', fails TryParse
                        // and is ignored.
                        if (int.TryParse(value, out int page))
                        {
                            queryParam.Page = page;
                        }
                        break;
                    case "pagesize":
                        if (int.TryParse(value, out int pageSize))
                        {
                            queryParam.PageSize = pageSize;
                        }
                        break;
                }
            }
            catch
            {
            }
        }
    }
}
