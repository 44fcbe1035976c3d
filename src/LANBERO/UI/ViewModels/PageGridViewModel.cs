/*
 * Configures a grid page: the header partial and its model, the partials used as table and
 * navigation placeholders, element ids and layout switches.
 */
namespace LANBERO.UI.ViewModels;

public class PageGridViewModel
{
    public string HeaderView { get; set; }
    public object HeaderViewModel { get; set; }
    /// <summary>
    /// These defaults apply unless a caller overrides them.
    /// </summary>
    public string DataTablePlaceHolder { get; set; } = "_GridPlaceHolder";
    public string NavigationPlaceHolder { get; set; } = "_GridNavigation";
    public string DataTableId { get; set; } = "dataTable";
    public string NavigationViewId { get; set; } = "gridNavigation";
    public bool ShowNavigation { get; set; } = true;
    public bool TableMode { get; set; } = true;
    public string ContainerClassStyle { get; set; } = string.Empty;
}
