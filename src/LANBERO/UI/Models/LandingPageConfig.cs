namespace LANBERO.UI.Models;

public class LandingPageConfig
{
    /// <summary>
    /// Where an anonymous visitor of "/" is sent.
    /// </summary>
    public string LandingPage { get; set; } = "/pricing";
}
