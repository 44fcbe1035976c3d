/*
 * Exception that carries the ModelStateDictionary given to its constructor, readable through
 * ModelState.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace LANBERO.UI.Common.Exceptions
{
    public class AjaxModelException : Exception
    {
        public ModelStateDictionary ModelState { get; private set; }

        public AjaxModelException(ModelStateDictionary modelState)
        {
            ModelState = modelState;
        }
    }
}
