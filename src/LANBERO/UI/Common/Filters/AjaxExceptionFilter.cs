using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using LANBERO.UI.Common.Exceptions;
using LANBERO.UI.Services.Interfaces;

namespace LANBERO.UI.Common.Filters;

/// <summary>
/// Answers the page handlers' AJAX exceptions: a model error becomes a 400 carrying the rendered
/// _ModelErrors, a request that is not AJAX a plain 400.
/// </summary>
public class AjaxExceptionFilter : IAsyncExceptionFilter
{
    private readonly IRazorPartialToStringRenderer razorPartialToStringRenderer;

    public AjaxExceptionFilter(IRazorPartialToStringRenderer razorPartialToStringRenderer)
    {
        this.razorPartialToStringRenderer = razorPartialToStringRenderer;
    }

    public async Task OnExceptionAsync(ExceptionContext context)
    {
        if (context.Exception is AjaxModelException ajaxModelException)
        {
            var errors = await razorPartialToStringRenderer.RenderPartialToStringAsync("_ModelErrors", ajaxModelException.ModelState, context.HttpContext);
            context.Result = new BadRequestObjectResult(new { IsSuccess = false, Errors = errors });
            context.ExceptionHandled = true;
        }
        else if (context.Exception is NotAjaxRequestException)
        {
            context.Result = new BadRequestResult();
            context.ExceptionHandled = true;
        }
    }
}
