/*
 * Guards for AJAX page handlers that throw instead of returning a result, so a handler goes on
 * only when the request, the model and the API response pass.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
using LANBERO.Http.Common.Contexts;
using LANBERO.UI.Common.Exceptions;

namespace LANBERO.UI.Extensions;

public static class PageModelExtension
{
    public static void VerifyAjaxRequest(this PageModel pageModel)
    {
        // A missing header leaves an empty value, which does not equal "XMLHttpRequest", so the
        // method throws.
        pageModel.Request.Headers.TryGetValue("X-Requested-With", out var header);
        if (header != "XMLHttpRequest")
            throw new NotAjaxRequestException();
    }

    public static void VerifyResponse<T>(this PageModel pageModel, HttpResponseContext<T> response)
    {
        if (!response.IsSuccess)
        {
            // Each API error is added to ModelState with its Code as the key, and the exception
            // then carries the whole ModelState.
            foreach (var item in response.FailureResult.Errors)
                pageModel.ModelState.AddModelError(item.Code, item.Description);

            throw new AjaxModelException(pageModel.ModelState);
        }
    }

    public static void VerifyModel<T>(this PageModel pageModel, T? model)
    {
        // A null model throws without running validation; otherwise TryValidateModel fills
        // ModelState with any errors before the throw.
        if (model == null || !pageModel.TryValidateModel(model))
            throw new AjaxModelException(pageModel.ModelState);
    }
}
