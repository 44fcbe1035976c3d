/*
 * Drives sign-up against the backend signup API: choosing a plan and billing cycle, registering
 * the account, and confirming it with a one-time code. RegisterApi maps three POST endpoints.
 * Signup is anonymous. It registers the user, turns the returned access token into a claims
 * principal, and signs the user in under the "Subscription" cookie scheme. Confirm and plan
 * selection need the SubscriptionPolicy policy. Each backend call throws on a non-2xx reply, and
 * all of them use the same client key.
 */
using JWTTokenHelper;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System.IO;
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
    public class UserRegistrationService : MinimalApiService
    {
        private readonly IHttpClientService httpClientService;

        public UserRegistrationService(IHttpClientService httpClientService)
        {
            this.httpClientService = httpClientService;
        }

        /// <summary>
        /// Plan id and cycle travel in the URL; the POST has no body.
        /// </summary>
        public async Task<PaymentSessionRequest> SelectPlan(Guid planId, BillingCycle cycle)
        {
            var httpReqContext = HttpRequestContext.Builder
                .SetUrl($"{ApiAuthorisationConstants.SIGNUP_URL}/subscribe/{planId}/{cycle}")
                .SetClientKey(ApiClientConstants.CLIENT_NAME);

            var res = await httpClientService.PostAsync<PaymentSessionRequest>(httpReqContext);

            res.HttpResponse.EnsureSuccessStatusCode();

            return res.ContextResult;
        }

        public async Task<ValidationToken> Register(SignUpViewModel? signUpView, Guid? planId)
        {
            // Requires a non-null model; the signup endpoint rejects a null one before calling.
            signUpView.PlanId = planId;

            var httpReqContext = HttpRequestContext.Builder
                .SetUrl($"{ApiAuthorisationConstants.SIGNUP_URL}/subscribe")
                .SetModel(signUpView)
                .SetClientKey(ApiClientConstants.CLIENT_NAME);

            var res = await httpClientService.PostAsync<ValidationToken>(httpReqContext);

            res.HttpResponse.EnsureSuccessStatusCode();

            return res.ContextResult;
        }

        public async Task<bool> Confirm(string otp)
        {
            var res = await httpClientService.PostAsync<AccoutActivationStatus>(HttpRequestContext.Builder
                .SetUrl($"{ApiAuthorisationConstants.SIGNUP_URL}/confirm/{Uri.EscapeDataString(otp)}")
                .SetClientKey(ApiClientConstants.CLIENT_NAME));

            res.HttpResponse.EnsureSuccessStatusCode();

            var addActionResponse = res.GetResult();
            // Only Success counts; any other activation status gives false.
            bool isSuccess = addActionResponse == AccoutActivationStatus.Success;

            return isSuccess;
        }

        //Minimal API Below
        private static void RegisterApi(WebApplication app)
        {
            // The HttpRequest parameter is not used; the code comes only from the route.
            app.MapPost("/api/user-registration/confirm/{otp}", [Authorize(Policy = "SubscriptionPolicy")] async ([FromRoute] string otp, HttpRequest request, UserRegistrationService userRegistrationService) =>
            {
                var isSuccess = await userRegistrationService.Confirm(otp);

                return Results.Json(new { success = isSuccess });
            });

            app.MapPost("/api/user-registration/plan/{planId}/{cycle}", [Authorize(Policy = "SubscriptionPolicy")] async ([FromRoute] Guid planId, [FromRoute] BillingCycle cycle, HttpRequest request, UserRegistrationService userRegistrationService) =>
            {
                var isValid = await userRegistrationService.SelectPlan(planId, cycle);

                // The PaymentSessionRequest object itself is returned under ActionDescriptor.
                return Results.Json(new { success = true, ActionDescriptor = isValid });
            });

            app.MapPost("/api/user-registration/signup/{planId}", [AllowAnonymous] async ([FromRoute] Guid? planId, HttpRequest request, UserRegistrationService userRegistrationService, JwtConfig jwtConfig) =>
            {
                using var reader = new StreamReader(request.Body);
                var requestBody = await reader.ReadToEndAsync();
                // A body of JSON null gives null here, which becomes a 400 below.
                SignUpViewModel requestModel = JsonConvert.DeserializeObject<SignUpViewModel>(requestBody);

                if (requestModel is null)
                {
                    return Results.BadRequest();
                }

                var validationToken = await userRegistrationService.Register(requestModel, planId);
                // Builds a principal from the token and jwtConfig; a null result leads to a 400
                // even though registration already succeeded.
                ClaimsPrincipal? principal = ClaimsBuilder.AddClaims(validationToken.AccessToken, isPersistent: true, jwtConfig);
                if (principal is not null)
                {
                    // The claims are copied into a new identity with authentication type
                    // "Subscription", matching the scheme used below.
                    var claimsIdentity = new ClaimsIdentity(principal?.Claims, "Subscription");
                    var authProps = ClaimsBuilder.GetAuthProperties(principal, isPersistent: true, token: validationToken.AccessToken);
                    // Signing out of "Cookies" first clears any earlier session before the new
                    // subscription cookie is issued.
                    await request.HttpContext.SignOutAsync("Cookies");
                    await request.HttpContext.SignInAsync("Subscription", new ClaimsPrincipal(claimsIdentity), authProps);
                    var redirectToDashboard = true;
                    // For example, a planId of Guid.Empty gives false, while any other id gives
                    // true; redirectToDashboard is always true.
                    var redirectToMethod = planId.HasValue && planId != Guid.Empty;

                    return Results.Json(new { redirectToDashboard, redirectToMethod });
                }

                return Results.BadRequest();
            });
        }
    }
}
