using System.Security.Claims;
using JWTTokenHelper;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.UI.Constants;
using LANBERO.UI.Models;

namespace LANBERO.UI.Pages
{
    /// <summary>
    /// Signs a user in with the token the API gives for their e-mail and password.
    /// </summary>
    [AllowAnonymous]
    public class LoginModel : PageModel
    {
        private readonly IHttpClientService httpClientService;
        private readonly JwtConfig jwtConfig;

        public LoginModel(IHttpClientService httpClientService, JwtConfig jwtConfig)
        {
            this.httpClientService = httpClientService;
            this.jwtConfig = jwtConfig;
        }

        [BindProperty]
        public string Email { get; set; } = "";

        [BindProperty]
        public string Password { get; set; } = "";

        [BindProperty]
        public bool RememberMe { get; set; }

        [BindProperty(SupportsGet = true)]
        public string? ReturnUrl { get; set; }

        public void OnGet()
        {
        }

        public async Task<IActionResult> OnPostAsync()
        {
            var response = await httpClientService.PostAsync<ValidationToken>(HttpRequestContext.Builder
                .SetUrl(ApiAuthorisationConstants.AUTHENTICATE_URL)
                .SetModel(new { Email, Password })
                .SetClientKey(ApiClientConstants.CLIENT_NAME));

            var token = response.ContextResult?.AccessToken ?? "";
            var principal = response.IsSuccess ? ClaimsBuilder.AddClaims(token, RememberMe, jwtConfig) : null;
            if (principal is null)
            {
                foreach (var error in response.FailureResult.Errors)
                    ModelState.AddModelError(error.Code, error.Description);

                if (ModelState.IsValid)
                    ModelState.AddModelError("Login", "The sign-in token was not accepted.");

                return Page();
            }

            await HttpContext.SignOutAsync("Subscription");
            await HttpContext.SignInAsync("Cookies", new ClaimsPrincipal(new ClaimsIdentity(principal.Claims, "Cookies")),
                ClaimsBuilder.GetAuthProperties(principal, RememberMe, token));

            return LocalRedirect(Url.IsLocalUrl(ReturnUrl) ? ReturnUrl! : "/");
        }
    }
}
