namespace LANBERO.UI.Handlers;

public static class UILabels
{
    public const string CustomerServiceEmail = "support@example.com";
}
