/*
 * Finds every type whose direct base class is MinimalApiService in the given assemblies. One
 * method registers each such type as a scoped service; the other invokes each type's static
 * non-public RegisterApi with the app.
 */
using LANBERO.UI.Models;
using System.Reflection;

namespace LANBERO.UI.Extensions;

public static class WebApplicationExtensions 
{
    public static void InvokeMinimalApiRegistrations(this WebApplication app, params Assembly[] assemblies)
    {
        // Only direct subclasses match, so a class deriving from another subclass is not found.
        var types = assemblies.SelectMany(x => x.GetTypes().Where(c => c.BaseType == typeof(MinimalApiService)));

        foreach (var type in types)
        {
            var method = type.GetMethod("RegisterApi", BindingFlags.Static | BindingFlags.NonPublic);
            // Types without a static non-public RegisterApi are skipped, and the method is invoked
            // with the app as its only argument.
            method?.Invoke(null, new object[] { app });
        }
    }

    public static void RegisterMinimalAPiServices(this WebApplicationBuilder builder, params Assembly[] assemblies)
    {
        var types = assemblies.SelectMany(x => x.GetTypes().Where(c => c.BaseType == typeof(MinimalApiService)));
        
        foreach (var type in types)
        {
            builder.Services.AddScoped(type);
        }
    }
}
