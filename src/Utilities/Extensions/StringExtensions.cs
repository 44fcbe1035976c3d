namespace Utilities.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// The upper-case first letters of the first <paramref name="count"/> words: "Ada Lovelace" gives "AL".
    /// </summary>
    public static string GetInitials(this string? text, int count)
        => string.Concat((text ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).Take(count).Select(x => char.ToUpperInvariant(x[0])));
}
