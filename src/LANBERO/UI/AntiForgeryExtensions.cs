/*
 * Runs an endpoint filter that checks the request's antiforgery token before the handler runs, and
 * answers 400 on failure.
 */
using Microsoft.AspNetCore.Antiforgery;

namespace LANBERO.UI
{
    internal static class AntiForgeryExtensions
    {
        public static TBuilder ValidateAntiforgery<TBuilder>(this TBuilder builder) where TBuilder : IEndpointConventionBuilder
        {
            return builder.AddEndpointFilter(async (context, next) =>
            {
                // Resolved from the request's services on every call, not captured when the filter
                // is built.
                var antiForgery = context.HttpContext.RequestServices.GetRequiredService<IAntiforgery>();
                try
                {
                    await antiForgery.ValidateRequestAsync(context.HttpContext);
                }
                catch (AntiforgeryValidationException)
                {
                    // Only this exception becomes a 400; any other exception from validation
                    // propagates.
                    return Results.BadRequest("Antiforgery token validation failed.");
                }

                var result = await next(context);
                return result;
            });
        }
    }
}
