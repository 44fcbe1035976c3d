namespace LANBERO.UI.Models;

/// <summary>
/// The incoming request headers that are copied onto every call of the API client.
/// </summary>
public class HeaderPropagationOptions
{
    public List<string> Headers { get; set; } = new();
}
