/*
 * Fetches autocomplete data from the API through IHttpClientService, tags each request with the
 * UI's client key and returns the deserialized result.
 */
using System.Net;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.Models;
using LANBERO.UI.Constants;

namespace LANBERO.UI.Services.Helpers;

public class GenericAutoComplete
{
    private readonly IHttpClientService httpClientService;

    public GenericAutoComplete(IHttpClientService httpClientService)
    {
        this.httpClientService = httpClientService;
    }

    /// <summary>
    /// Builds '{url}?page={page}&amp;filter={encoded filter}'. For example, url '/roles', filter 'a
    /// b' and page 2 give '/roles?page=2&amp;filter=a+b'. A null page leaves 'page=' empty.
    /// </summary>
    public async Task<PaginatedList<T>> Search<T>(string url, string searchFilter, int? page = 1)
    {
        var httpResponse = await httpClientService.GetAsync<PaginatedList<T>>(HttpRequestContext.Builder
            .SetUrl($"{url}?page={page}&filter={WebUtility.UrlEncode(searchFilter)}")
            .SetClientKey(ApiClientConstants.CLIENT_NAME));

        var result = httpResponse.GetResult();

        return result;
    }

    public async Task<T> Get<T>(string url)
    {
        // A null url is sent as an empty string.
        var httpResponse = await httpClientService.GetAsync<T>(HttpRequestContext.Builder
            .SetUrl($"{url ?? ""}")
            .SetClientKey(ApiClientConstants.CLIENT_NAME));

        var result = httpResponse.GetResult();

        return result;
    }
}
