namespace LANBERO.UI.Constants.Global.Views;

public static class Layouts
{
    /// <summary>
    /// The section ("root") and page ("active") whose names the subscriptions layout shows as its title.
    /// </summary>
    public static Dictionary<string, string> PageProperties { get; } = new() { ["root"] = "Subscriptions", ["active"] = "" };
}
