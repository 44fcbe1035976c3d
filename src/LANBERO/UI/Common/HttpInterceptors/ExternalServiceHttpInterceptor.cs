using Microsoft.AspNetCore.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Handlers;

namespace LANBERO.UI.Common.HttpInterceptors;

/// <summary>
/// provide hooks to handle calls made from the HttpClientService
/// </summary>
public abstract class ExternalServiceHttpInterceptor : IExternalServiceHttpInterceptor
{
	/// <summary>
	/// Receives the handler itself so an implementation can forward the request down the pipeline
	/// or answer it directly.
	/// </summary>
	public abstract Task<HttpResponseMessage> SendAsync(DelegatingHandler customHttpHandler, HttpRequestMessage request, CancellationToken cancellationToken);
}
