using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace LANBERO.UI.Areas.Identity.Pages.Register
{
    /// <summary>
    /// Shows the summary of a payment session of the sign-up in progress.
    /// </summary>
    [Authorize(policy: "SubscriptionPolicy")]
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public class CompletePaymentModel : PageModel
    {
        [BindProperty(SupportsGet = true)]
        public Guid SessionId { get; set; }

        [BindProperty(SupportsGet = true)]
        public string PaymentType { get; set; } = "";

        public void OnGet()
        {
        }
    }
}
