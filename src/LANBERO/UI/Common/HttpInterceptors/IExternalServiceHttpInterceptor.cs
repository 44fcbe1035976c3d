/*
 * Declares one async send that takes a given DelegatingHandler, the request and a cancellation
 * token, and returns the response.
 */
namespace LANBERO.UI.Common.HttpInterceptors;

public interface IExternalServiceHttpInterceptor
{
    Task<HttpResponseMessage> SendAsync(DelegatingHandler customHttpHandler, HttpRequestMessage request, CancellationToken cancellationToken);
}
