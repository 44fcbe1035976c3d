/*
 * View component that fetches the paginated pricing plans and renders its view with them, passing
 * a flag the view reads from ViewData.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.DTOs;
using LANBERO.Shared.Models;
using LANBERO.UI.Constants;

namespace LANBERO.UI.Components;

[ViewComponent]
public class PlansFullComponent : ViewComponent
{
    private readonly IHttpClientService httpClientService;

    public PlansFullComponent(IHttpClientService httpClientService)
        => this.httpClientService = httpClientService;
    
    public async Task<IViewComponentResult> InvokeAsync(bool preventRedirect = false)
    {
        var requestContext = HttpRequestContext.Builder
            .SetUrl(ApiEndPointsConstants.PRICING_URL)
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

        // Set before the fetch so the view always finds the flag, false unless the caller passes
        // true.
        ViewData["PreventRedirect"] = preventRedirect;

        var response = await httpClientService.GetAsync<PaginatedList<PricingDTO>>(requestContext);

        return View(response.ContextResult);
    }
}
