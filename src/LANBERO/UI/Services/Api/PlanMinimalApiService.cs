/*
 * Relays plan feature requests from the browser to the backend plans API, and builds the feature
 * editor as HTML on the server. RegisterApi maps one route with two verbs, each needing an
 * authorized user. GET fetches the plan's features and returns them rendered through the
 * _FeatureManage partial inside a JSON envelope. POST reads a feature list from the request body
 * and forwards it to the backend. Both calls go through the injected HTTP client service under the
 * same client key.
 */
using JWTTokenHelper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.Enums;
using LANBERO.UI.Constants;
using LANBERO.UI.Models;
using LANBERO.UI.Models.Views;
using LANBERO.UI.Services.Interfaces;
using System.Security.Claims;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc;

namespace LANBERO.UI.Services.Api
{
    public class PlanMinimalApiService : MinimalApiService
    {
        private readonly IHttpClientService httpClientService;
        private readonly IRazorPartialToStringRenderer razorPartialToStringRenderer;

        /// <summary>
        /// Both dependencies come from dependency injection; the endpoints get this service
        /// injected as a handler parameter.
        /// </summary>
        public PlanMinimalApiService(IHttpClientService httpClientService, IRazorPartialToStringRenderer razorPartialToStringRenderer) 
        {
            this.httpClientService = httpClientService; 
            this.razorPartialToStringRenderer = razorPartialToStringRenderer;
        }

        public async Task<bool> ManageFeatures(Guid planId, IEnumerable<FeatureType> features)
        {
            var res = await httpClientService.PostAsync<object>(HttpRequestContext.Builder
                .SetModel(features)
                .SetUrl($"{ApiEndPointsConstants.PLANS_URL}/manage-features/{planId}")
                .SetClientKey(ApiClientConstants.CLIENT_NAME));

            // Any non-2xx response throws HttpRequestException here.
            res.HttpResponse.EnsureSuccessStatusCode();

            // Failure surfaces as an exception, so this method never returns false.
            return true;
        }

        public async Task<string> GetFeatureTypes(Guid planId)
        {
            var res = await httpClientService.GetAsync<IEnumerable<FeatureType>>(
                HttpRequestContext.Builder
                .SetUrl($"{ApiEndPointsConstants.PLANS_URL}/get-features/{planId}")
                .SetClientKey(ApiClientConstants.CLIENT_NAME));

            res.HttpResponse.EnsureSuccessStatusCode();

            // The feature list becomes the model of the partial below.
            IEnumerable<FeatureType> planFeatures = res.GetResult();
            const string viewPath = "/Areas/Subscriptions/Pages/Plans/_FeatureManage.cshtml";
            
            // Returns markup rather than data, so the browser can insert the HTML without building
            // it on the client.
            string renderedString = await razorPartialToStringRenderer.RenderPartialToStringAsync<IEnumerable<FeatureType>>(viewPath, planFeatures);

            return renderedString;
        }

        //Minimal API Below
        private static void RegisterApi(WebApplication app)
        {
            //Get service by planId.
            app.MapGet("/api/plan-service/{planId}", [Authorize] async ([FromRoute] Guid planId, PlanMinimalApiService planService) =>
            {
                // The value is an HTML string, not a feature list.
                var planFeaturesView = await planService.GetFeatureTypes(planId);

                // Callers find the markup under planFeatures.
                return Results.Json(new { success = true, planFeatures = planFeaturesView });
            });

            //Manage the service features of the plan
            app.MapPost("/api/plan-service/{planId}", [Authorize] async (HttpRequest request, [FromRoute] Guid planId, PlanMinimalApiService planService) =>
            {
                // The body is read raw and parsed with Newtonsoft rather than bound by the
                // framework.
                using var reader = new StreamReader(request.Body);
                var requestBody = await reader.ReadToEndAsync();
                // TypeNameHandling.None ignores any $type metadata in the body, so it must be a
                // plain JSON array of FeatureType values; a body of JSON null gives null, which is
                // passed on unchecked.
                IEnumerable<FeatureType> features = JsonConvert.DeserializeObject<IEnumerable<FeatureType>>(requestBody, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });

                bool isSuccess = await planService.ManageFeatures(planId, features);

                // If the backend fails, the exception escapes before this line, so success is true
                // whenever it is reached.
                return Results.Json(new { success = isSuccess });
            });
        }
    }
}
