/*
 * View component that fetches a paginated list of invoices from "{USER_SUBSCRIPTION_URL}/invoices"
 * through the client named in ApiClientConstants and renders its default view with that list.
 */
using Microsoft.AspNetCore.Mvc;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.DTOs;
using LANBERO.Shared.Models;
using LANBERO.UI.Constants;

namespace LANBERO.UI.Components
{
    [ViewComponent]
    public class InvoiceListComponent : ViewComponent
    {
        private readonly IHttpClientService httpClientService;

        public InvoiceListComponent(IHttpClientService httpClientService)
            => this.httpClientService = httpClientService;

        public async Task<IViewComponentResult> InvokeAsync()
        {

            var request = HttpRequestContext.Builder
                .SetUrl($"{ApiEndPointsConstants.USER_SUBSCRIPTION_URL}/invoices")
                .SetClientKey(ApiClientConstants.CLIENT_NAME);

            var result = await httpClientService.GetAsync<PaginatedList<InvoiceResponse>>(request);

            // The view receives ContextResult as it is, with no check of the response status
            // before rendering.
            return View(result.ContextResult);
        }
    }
}
