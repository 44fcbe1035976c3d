/*
 * Declares rendering a named Razor partial to a string, with or without a typed model; the
 * HttpContext argument is optional and defaults to null.
 */
using Microsoft.AspNetCore.Http;

namespace LANBERO.UI.Services.Interfaces;

public interface IRazorPartialToStringRenderer
{
    Task<string> RenderPartialToStringAsync(string partialName, HttpContext? httpContext = null);
    Task<string> RenderPartialToStringAsync<TModel>(string partialName, TModel model, HttpContext? httpContext = null);
}
