namespace LANBERO.Shared.Types;

public static class RoleType
{
    public const string SuperAdmin = "SuperAdmin";
    public const string Admin = "Admin";
    public const string Subscriber = "Subscriber";

    /// <summary>
    /// The role names, each as key and as text.
    /// </summary>
    public static KeyValuePair<string, string>[] ToArray()
        => new[] { SuperAdmin, Admin, Subscriber }.Select(x => new KeyValuePair<string, string>(x, x)).ToArray();
}
