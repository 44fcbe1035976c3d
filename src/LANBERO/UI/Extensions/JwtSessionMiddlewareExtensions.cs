/*
 * Adds JwtSessionMiddleware to the pipeline; where this call sits among other Use calls decides
 * when it runs.
 */
using Microsoft.AspNetCore.Builder;
using LANBERO.UI.Middlewares;

namespace LANBERO.UI.Extensions;

public static class JwtSessionMiddlewareExtensions
{
    public static IApplicationBuilder UseJwtSessionMiddleware(this IApplicationBuilder builder)
    {
        return builder.UseMiddleware<JwtSessionMiddleware>();
    }
}
