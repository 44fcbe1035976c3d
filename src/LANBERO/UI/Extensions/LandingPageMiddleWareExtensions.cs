/*
 * Adds LandingPageMiddleWare, passing the config object as a constructor argument that is supplied
 * alongside the injected services.
 */
using Microsoft.AspNetCore.Builder;
using LANBERO.UI.Middlewares;
using LANBERO.UI.Models;

namespace LANBERO.UI.Extensions;

public static class LandingPageMiddleWareExtensions
{
    public static IApplicationBuilder UseLandingPage(this IApplicationBuilder builder, LandingPageConfig landingPageConfig)
    {
        return builder.UseMiddleware<LandingPageMiddleWare>(landingPageConfig);
    }
}
