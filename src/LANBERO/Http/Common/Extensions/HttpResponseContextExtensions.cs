using LANBERO.Http.Common.Contexts;

namespace LANBERO.Http.Common.Extensions;

public static class HttpResponseContextExtensions
{
    /// <summary>
    /// The call's result; when there is none (a failed call), a new empty instance where the type
    /// has one, so that a failed list call still renders an empty list.
    /// </summary>
    public static T GetResult<T>(this HttpResponseContext<T> context)
    {
        if (context.ContextResult is not null)
        {
            return context.ContextResult;
        }

        var type = typeof(T);
        if (type.IsClass && !type.IsAbstract && type != typeof(string) && type.GetConstructor(Type.EmptyTypes) is not null)
        {
            return Activator.CreateInstance<T>();
        }

        return default!;
    }
}
