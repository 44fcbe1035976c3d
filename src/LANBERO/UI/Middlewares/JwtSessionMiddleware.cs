using Microsoft.AspNetCore.Authentication;

namespace LANBERO.UI.Middlewares;

/// <summary>
/// Puts the signed-in user's token (of either sign-in scheme) on the request as a Bearer
/// authorization, for the API calls made while serving it.
/// </summary>
public class JwtSessionMiddleware
{
    private readonly RequestDelegate next;

    public JwtSessionMiddleware(RequestDelegate next)
    {
        this.next = next;
    }

    public async Task InvokeAsync(HttpContext context)
    {
        var token = await context.GetTokenAsync("Cookies", "access_token")
            ?? await context.GetTokenAsync("Subscription", "access_token");

        if (!string.IsNullOrEmpty(token))
        {
            context.Request.Headers.Authorization = $"Bearer {token}";
        }

        await next(context);
    }
}
