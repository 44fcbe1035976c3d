using LANBERO.UI.Models;

namespace LANBERO.UI.Middlewares;

/// <summary>
/// Sends an anonymous visitor of "/" to the landing page; a signed-in user gets the index page.
/// </summary>
public class LandingPageMiddleWare
{
    private readonly RequestDelegate next;
    private readonly LandingPageConfig landingPageConfig;

    public LandingPageMiddleWare(RequestDelegate next, LandingPageConfig landingPageConfig)
    {
        this.next = next;
        this.landingPageConfig = landingPageConfig;
    }

    public async Task InvokeAsync(HttpContext context)
    {
        if (context.Request.Path == "/" && context.User.Identity?.IsAuthenticated != true)
        {
            context.Response.Redirect(landingPageConfig.LandingPage);
            return;
        }

        await next(context);
    }
}
