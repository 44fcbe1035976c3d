/*
 * Exception type with no message or data, only a parameterless constructor.
 */
namespace LANBERO.UI.Common.Exceptions
{
    public class NotAjaxRequestException : Exception
    {
        public NotAjaxRequestException() { }
    }
}
