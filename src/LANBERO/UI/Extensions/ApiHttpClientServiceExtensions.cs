/*
 * Registers a named HttpClient for the configured API when a client name is given. The client's
 * base address comes from the configuration, and each request passes through two chained handlers:
 * the custom interceptor handler first, then header propagation.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using LANBERO.Http.Common.Handlers;
using LANBERO.UI.Common.HttpInterceptors;
using LANBERO.UI.Handlers;
using LANBERO.UI.Models;

namespace LANBERO.UI.Extensions;

public static class ApiHttpClientServiceExtensions
{
	public static void AddApiHttpClient(this IServiceCollection services, ApiHttpClientConfig clientConfig, Action<HeaderPropagationOptions> configure)
	{
		// If the configuration is null or its name is blank, nothing is registered, not even the
		// header options.
		if(!string.IsNullOrWhiteSpace(clientConfig?.ClientName))
		{
			services.Configure(configure);
			
			services.AddHttpClient(clientConfig.ClientName ?? "", c => c.BaseAddress = new Uri(clientConfig.BaseUrl ?? ""))
				.AddHttpMessageHandler(x =>
				{
					// GetService returns null when no interceptor is registered, and the handler
					// then receives null.
					var httpInterceptor = x.GetService<IExternalServiceHttpInterceptor>();
					return new CustomHttpHandler(httpInterceptor);
				})
				.AddHttpMessageHandler(x =>
				{
					return new HeaderPropagationMessageHandler(clientConfig, x.GetRequiredService<IOptions<HeaderPropagationOptions>>().Value, x.GetRequiredService<IHttpContextAccessor>());
				});

		}
	}
}
