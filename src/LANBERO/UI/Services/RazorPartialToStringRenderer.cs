/*
 * Turns a Razor view into an HTML string outside the normal MVC result pipeline. Both public
 * overloads build a ViewDataDictionary, one with a model and one without, and pass it to
 * GenerateView. GenerateView resolves an ActionContext, locates the view and renders it into a
 * StringWriter. When no HttpContext is supplied, a bare one is created whose RequestServices is
 * the injected provider, so rendering can run outside a request.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewEngines;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Routing;
using LANBERO.UI.Services.Interfaces;

namespace LANBERO.UI.Services;

/// <summary>
/// Used to render Razor partial views to strings.
/// </summary>
public class RazorPartialToStringRenderer : IRazorPartialToStringRenderer
{
    private IRazorViewEngine _viewEngine;
    private ITempDataProvider _tempDataProvider;
    private IServiceProvider _serviceProvider;

    public RazorPartialToStringRenderer(
        IRazorViewEngine viewEngine,
        ITempDataProvider tempDataProvider, 
        IServiceProvider serviceProvider)
    {
        _viewEngine = viewEngine;
        _tempDataProvider = tempDataProvider;
        _serviceProvider = serviceProvider;
    }

    public async Task<string> RenderPartialToStringAsync(string partialName, HttpContext httpContext = null)
    {
        // No model is attached, so the view sees Model as null.
        var viewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary());
        var result = await GenerateView(partialName, viewData, httpContext);

        return result;
    }

    public async Task<string> RenderPartialToStringAsync<TModel>(string partialName, TModel model, 
        HttpContext httpContext = null)
    {
        var viewData = new ViewDataDictionary<TModel>(
            metadataProvider: new EmptyModelMetadataProvider(),
            modelState: new ModelStateDictionary()) { Model = model };

        var result = await GenerateView(partialName, viewData, httpContext);
        return result;
    }

    private async Task<string> GenerateView(string partialName, ViewDataDictionary viewDictionary,
        HttpContext httpContext = null)
    {
        var actionContext = GetActionContext(httpContext);
        // Throws InvalidOperationException, listing the searched locations, if neither lookup
        // finds the view.
        var view = FindView(actionContext, partialName);

        using (var output = new StringWriter())
        {
            var viewContext = new ViewContext(
                actionContext,
                view,
                viewDictionary,
                new TempDataDictionary(actionContext.HttpContext, _tempDataProvider),
                output,
                new HtmlHelperOptions()
            );

            // Rendering writes into output, so the string is read only after RenderAsync
            // completes.
            await view.RenderAsync(viewContext);

            return output.ToString();
        }
    }

    private IView FindView(ActionContext actionContext, string partialName)
    {
        // First tries the name as a path with no executing file, which suits app-relative names
        // such as '~/Views/Shared/_X.cshtml'. Passing false for isMainPage treats the view as a
        // partial.
        var getPartialResult = _viewEngine.GetView(null, partialName, false);

        if (getPartialResult.Success)
        {
            return getPartialResult.View;
        }

        // Falls back to searching the view engine's configured locations by name, using the action
        // context.
        var findPartialResult = _viewEngine.FindView(actionContext, partialName, false);

        if (findPartialResult.Success)
        {
            return findPartialResult.View;
        }

        // The locations searched by both lookups go into the message, so a failed name can be
        // traced.
        IEnumerable<string> searchedLocations = getPartialResult.SearchedLocations.Concat(findPartialResult.SearchedLocations);
        var errorMessage = string.Join(
            Environment.NewLine,
            new[] { $"Unable to find partial '{partialName}'. The following locations were searched:" }.Concat(searchedLocations));

        throw new InvalidOperationException(errorMessage);
    }

    private ActionContext GetActionContext(HttpContext httpContext = null)
    {
        if (httpContext == null)
        {
            // DefaultHttpContext has no services of its own, so setting RequestServices lets the
            // view and its helpers resolve dependencies.
            httpContext = new DefaultHttpContext();
            httpContext.RequestServices = _serviceProvider;
        }

        // Empty RouteData and ActionDescriptor are used because no controller action is running.
        return new ActionContext(httpContext, new RouteData(), new ActionDescriptor());
    }
}
