/*
 * View component that posts to the sign-up payment-summary route for a given session id and
 * renders its view with the returned summary.
 */
using Microsoft.AspNetCore.Mvc;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.DTOs;
using LANBERO.UI.Constants;

namespace LANBERO.UI.Components;

[ViewComponent]
public class PaymentSummaryComponent : ViewComponent
{
    private readonly IHttpClientService httpClientService;

    public PaymentSummaryComponent(IHttpClientService httpClientService)
        => this.httpClientService = httpClientService;
    
    public async Task<IViewComponentResult> InvokeAsync(Guid sessionId)
    {
        var requestContext = HttpRequestContext.Builder
            .SetUrl($"{ApiAuthorisationConstants.SIGNUP_URL}/subscribe/payment-summary/{sessionId}")
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

        var response = await httpClientService.PostAsync<PaymentSummaryResponse>(requestContext);
        // EnsureSuccessStatusCode throws for any non-2xx status, so the view is rendered only
        // after a successful call and the exception otherwise leaves the component.
        response.HttpResponse.EnsureSuccessStatusCode();

        return View(response.GetResult());
    }
}
