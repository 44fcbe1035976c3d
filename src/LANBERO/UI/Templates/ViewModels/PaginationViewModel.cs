namespace LANBERO.UI.Templates.ViewModels;

public class PaginationViewModel
{
    /// <summary>
    /// How many page links show at once.
    /// </summary>
    public int NavItems { get; set; }

    public int CurrentPage { get; set; }

    public int Pages { get; set; }
}
