namespace LANBERO.UI.Areas.SiteManagement.Pages
{
    using Microsoft.AspNetCore.Mvc.RazorPages;

    public class PricingConfigModel : PageModel
    {
        /// <summary>
        /// Sets no state; the view gets no data from this model.
        /// </summary>
        public void OnGet()
        {
        }
    }
}
