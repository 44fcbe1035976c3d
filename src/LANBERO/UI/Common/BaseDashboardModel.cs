/*
 * Base Razor page model for a dashboard page that loads one item by its Guid from a remote API and
 * returns it rendered into a form partial as JSON. A derived page supplies the endpoint URL, the
 * named HTTP client key and the partial path. OnGetFetchItems checks that the call is an AJAX
 * request, builds a GET for "{endpoint}/{id}", sends it through the shared HTTP client service and
 * passes the result to BuildFormResult. The JSON pairs the response's success flag with the
 * rendered HTML.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Threading.Tasks;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.UI.Extensions;
using LANBERO.UI.Services.Interfaces;

namespace LANBERO.UI.Common;

public abstract class BaseDashboardModel<TView>:PageModel
{
    protected readonly IHttpClientService httpClientService;

    protected readonly IRazorPartialToStringRenderer razorPartialToStringRenderer;

    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty(SupportsGet = true)]
    protected string Filter { get; set; }


    protected abstract string GetEndPointUrl { get; }

    protected abstract string HttpClientKey { get; }

    protected abstract string FormPath { get; }

    protected BaseDashboardModel(
        IHttpClientService httpClientService,
        IRazorPartialToStringRenderer razorPartialToStringRenderer)
    {
        this.httpClientService = httpClientService;
        this.razorPartialToStringRenderer = razorPartialToStringRenderer;
    }

    /// <summary>
    /// For key K the URL is "{GetEndPointUrl}/K", sent through the client registered under
    /// HttpClientKey.
    /// </summary>
    protected HttpRequestContext BuildFetchSingleItemRequest(Guid key)
    => HttpRequestContext.Builder.SetUrl($"{GetEndPointUrl}/{key}")
            .SetClientKey(HttpClientKey);


    public virtual async Task<IActionResult> OnGetFetchItems([FromRoute(Name ="id")] Guid id, [FromQuery(Name = "filter")] string filter ="")
    {
        this.VerifyAjaxRequest();

        var requestContext = BuildFetchSingleItemRequest(id);
        var response =await HandleGetAsync<TView>(requestContext);
        var result = response.GetResult();

        return BuildFormResult(result, response.IsSuccess);
    }

    /// <summary>
    /// Virtual so a derived page can change how the GET is sent; the base passes it straight to the
    /// service.
    /// </summary>
    protected virtual async Task<HttpResponseContext<T>> HandleGetAsync<T>(HttpRequestContext requestContext)
    => await httpClientService.GetAsync<T>(requestContext);
    
    /// <summary>
    /// Renders the partial at FormPath with the model and current HttpContext, waits for it
    /// synchronously, and wraps the HTML as { IsSuccess, FormContent }.
    /// </summary>
    protected JsonResult BuildFormResult<T>(T model, bool isSuccess)
    {
        var formContent = razorPartialToStringRenderer.RenderPartialToStringAsync(FormPath, model, HttpContext).Result;
        var results = new
        {
            IsSuccess = isSuccess,
            FormContent = formContent
        };
        return new JsonResult(results);
    }
}
