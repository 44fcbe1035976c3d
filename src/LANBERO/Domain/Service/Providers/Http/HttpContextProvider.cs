using System.Security.Claims;

namespace LANBERO.Domain.Service.Providers.Http;

/// <summary>
/// The current request's user, read through the HttpContextAccessor that the start registers.
/// </summary>
public static class HttpContextProvider
{
    private static readonly HttpContextAccessor httpContextAccessor = new();

    public static string? GetEmailAddress()
        => httpContextAccessor.HttpContext?.User.FindFirst(ClaimTypes.Email)?.Value;
}
