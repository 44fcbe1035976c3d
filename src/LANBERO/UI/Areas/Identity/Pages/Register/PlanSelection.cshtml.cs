/*
 * Shows the plan-selection step under the subscription policy; users already signed in through a
 * different authentication type are redirected home instead.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace LANBERO.UI.Areas.Identity.Pages.Register
{
    [Authorize(policy: "SubscriptionPolicy")]
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public class PlanSelectionModel : PageModel
    {
        public IActionResult OnGet()
        {
            // A null Identity makes the "is true" test false, so the page still renders.
            if (User.Identity?.IsAuthenticated is true &&
                User.Identity.AuthenticationType != "Subscription")
            {
                return Redirect("/");
            }

            return Page();
        }
    }
}
