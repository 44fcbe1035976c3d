/*
 * Closes registration: for callers passing the subscription policy, each GET signs out the
 * "Subscription" scheme, then renders a page that is never cached.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace LANBERO.UI.Areas.Identity.Pages.Register
{
    [Authorize(policy: "SubscriptionPolicy")]
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public class CompleteModel : PageModel
    {
        #region methods

        public async Task<IActionResult> OnGetAsync()
        {
            // Awaited before Page() so the sign-out completes within this same response.
            await Request.HttpContext.SignOutAsync("Subscription");

            return Page();
        }

        #endregion
    }
}
