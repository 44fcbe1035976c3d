/*
 * Holds an image URL and a title for a view to display.
 */
namespace LANBERO.UI.ViewModels;

public class NoContentViewModel
{
    public string ImageUrl { get; set; }
    public string Title { get; set; }
}
