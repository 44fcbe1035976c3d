namespace LANBERO.UI.Models;

public class ValidationToken
{
    public string AccessToken { get; set; } = "";
}
