/*
 * Starts a payment session through the backend Stripe API for the browser. RegisterApi maps one
 * anonymous POST endpoint. That endpoint calls GetPaymentSession, which posts to the backend init
 * route and passes the backend's PaymentSessionResponse straight back to the caller as JSON.
 */
using JWTTokenHelper;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System.Security.Claims;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.DTOs.Stripe;
using LANBERO.Shared.Enums;
using LANBERO.UI.Constants;
using LANBERO.UI.Models;
using LANBERO.UI.Models.Views;

namespace LANBERO.UI.Services.Api
{
    public class StripePaymentService : MinimalApiService
    {
        private readonly IHttpClientService httpClientService;

        public StripePaymentService(IHttpClientService httpClientService)
        {
            this.httpClientService = httpClientService;
        }

        private static void RegisterApi(WebApplication app)
        {
            // AllowAnonymous lets a user who has not signed in start a payment.
            app.MapPost(UIMinimalAPIConstants.CREATE_PAYMENT_SESSION, [AllowAnonymous] async (HttpRequest request, StripePaymentService stripePaymentService) =>
            {
                // The request body is not read; the session is always requested with Guid.Empty as
                // its id.
                PaymentSessionResponse paymentSessionResponse = await stripePaymentService.GetPaymentSession(Guid.Empty);

                return Results.Json(paymentSessionResponse);
            });
        }

        public async Task<PaymentSessionResponse> GetPaymentSession(Guid sessionId)
        {
            // The id is wrapped in an anonymous object whose one property is named sessionId.
            var res = await httpClientService.PostAsync<PaymentSessionResponse>(HttpRequestContext.Builder.
                SetModel(new { sessionId })
                .SetUrl($"{ApiEndPointsConstants.STRIPE_URL}/init")
                .SetClientKey(ApiClientConstants.CLIENT_NAME));

            // A non-2xx reply throws here, so a failed init never reaches the caller as a response
            // object.
            res.HttpResponse.EnsureSuccessStatusCode();

            PaymentSessionResponse paymentSessionResponse = res.GetResult();

            return paymentSessionResponse;
        }
    }
}
