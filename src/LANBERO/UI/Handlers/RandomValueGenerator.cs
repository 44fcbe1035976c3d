namespace LANBERO.UI.Handlers;

public static class RandomValueGenerator
{
    /// <summary>
    /// One value per start of the portal, appended to script and style URLs so a new start is not
    /// served a cached copy.
    /// </summary>
    public static string RandomValue { get; } = Guid.NewGuid().ToString("N")[..8];
}
