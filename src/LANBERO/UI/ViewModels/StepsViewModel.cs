/*
 * Describes one step of a multi-step indicator and its display state.
 */
namespace LANBERO.UI.ViewModels;
public class StepsViewModel
{
    public string Title { get; set; }
    public bool Clickable { get; set; }
    public bool Disable { get; set; }
    public bool Active { get; set; }
    public bool Done { get; set; }
}
