namespace LANBERO.UI.Areas.SiteManagement.Pages
{
    using Microsoft.AspNetCore.Mvc.RazorPages;

    public class PaymentConfigModel : PageModel
    {
        /// <summary>
        /// Loads nothing, so the view renders without data from this model.
        /// </summary>
        public void OnGet()
        {
        }
    }
}
