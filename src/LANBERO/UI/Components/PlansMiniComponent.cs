/*
 * View component that fetches the paginated pricing plans from PRICING_URL through the named
 * client and renders its own view with the result, with no extra view data.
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
public class PlansMiniComponent : ViewComponent
{
    private readonly IHttpClientService httpClientService;

    public PlansMiniComponent(IHttpClientService httpClientService)
        => this.httpClientService = httpClientService;
    
    public async Task<IViewComponentResult> InvokeAsync()
    {
        var requestContext = HttpRequestContext.Builder
            .SetUrl(ApiEndPointsConstants.PRICING_URL)
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

        var response = await httpClientService.GetAsync<PaginatedList<PricingDTO>>(requestContext);

        return View(response.ContextResult);
    }
}
