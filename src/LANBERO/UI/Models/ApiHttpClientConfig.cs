namespace LANBERO.UI.Models;

public class ApiHttpClientConfig
{
    public string? ClientName { get; set; }

    public string? BaseUrl { get; set; }
}
