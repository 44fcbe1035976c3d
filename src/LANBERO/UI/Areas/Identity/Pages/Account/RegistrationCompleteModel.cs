using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace LANBERO.UI.Areas.Identity.Pages.Account
{
    /// <summary>
    /// AllowAnonymous lets this page render without sign-in, overriding any authorization policy
    /// applied here.
    /// </summary>
    [AllowAnonymous]
    public class RegistrationCompleteModel : PageModel
    {
        public void OnGet()
        {
        }
    }
}
