/*
 * Asks the backend users API to resend an activation email. It reports the outcome to the browser
 * only as a success flag.
 */
using Microsoft.AspNetCore.Mvc;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.UI.Constants;
using LANBERO.UI.Models.Views;

namespace LANBERO.UI.Services.Api
{
    public class UserMinimalApiService
    {
        private readonly IHttpClientService httpClientService;

        public UserMinimalApiService(IHttpClientService httpClientService)
        {
            this.httpClientService = httpClientService;
        }

        /// <summary>
        /// Resends an activation email to a user whose account has not been activated.
        /// </summary>
        /// <param name="userId">The User Id.</param>
        public async Task<JsonResult> SendActivationEmail(Guid userId)
        {
            // The bare Guid is sent as the request model, not wrapped in an object.
            var response = await httpClientService.PostAsync<bool>(HttpRequestContext.Builder
                .SetModel(userId)
                .SetUrl($"{ApiEndPointsConstants.USERS_URL}/resend-activation-email")
                .SetClientKey(ApiClientConstants.CLIENT_NAME));

            // No status check here: a failed call comes back as IsSuccess false instead of
            // throwing.
            return new JsonResult(new { response.IsSuccess });
        }
    }
}
