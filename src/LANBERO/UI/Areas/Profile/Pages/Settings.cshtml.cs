/*
 * Serves a page whose OnGet does no work, so the view renders unchanged.
 */
namespace LANBERO.UI.Areas.Profile.Pages
{
    using Microsoft.AspNetCore.Mvc.RazorPages;
    public class SettingsModel : PageModel
    {
        public void OnGet()
        {
        }
    }
}
