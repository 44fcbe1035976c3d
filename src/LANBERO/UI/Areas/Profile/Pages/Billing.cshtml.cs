/*
 * Fetches subscription data for the billing page, which only callers passing the RequireSubscriber
 * policy can reach. OnGet builds a request from the subscription endpoint and client key
 * constants, sends it through the injected HTTP service, checks the status, and stores the parsed
 * result in UserSubscription for the view.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.DTOs.Tenants;
using LANBERO.UI.Constants;

namespace LANBERO.UI.Areas.Profile.Pages
{
    [Authorize(Policy = "RequireSubscriber")]
    public class BillingModel : PageModel
    {
        private readonly IHttpClientService httpClientService;
        
        /// <summary>
        /// Set only by OnGet once the status check passes.
        /// </summary>
        public SubscriptionDTO UserSubscription { get; set; }
        
        public BillingModel(IHttpClientService httpClientService)
        {
            this.httpClientService = httpClientService;
        }

        public async Task<IActionResult> OnGet()
        {
            var httpRequestContext = HttpRequestContext.Builder
                .SetUrl(ApiEndPointsConstants.USER_SUBSCRIPTION_URL)
                .SetClientKey(ApiClientConstants.CLIENT_NAME);
            
            HttpResponseContext<SubscriptionDTO> response = await httpClientService.GetAsync<SubscriptionDTO>(httpRequestContext);
            // Throws on a non-success status, so a failed call ends the request with an error
            // instead of rendering the page.
            response.HttpResponse.EnsureSuccessStatusCode();
            UserSubscription = response.GetResult();
            
            return Page();
        }
    }
}
