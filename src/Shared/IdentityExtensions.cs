using System.Security.Claims;
using System.Security.Principal;

namespace Shared;

public static class IdentityExtensions
{
    /// <summary>
    /// The value of the identity's first claim of that type, or null.
    /// </summary>
    public static string? GetValue(this IIdentity? identity, string claimType)
        => (identity as ClaimsIdentity)?.FindFirst(claimType)?.Value;
}
