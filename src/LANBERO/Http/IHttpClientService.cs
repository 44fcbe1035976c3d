using LANBERO.Http.Common.Contexts;

namespace LANBERO.Http;

/// <summary>
/// Calls a back-end API through the named HTTP client that the request context gives.
/// </summary>
public interface IHttpClientService
{
    Task<HttpResponseContext<T>> GetAsync<T>(HttpRequestContext requestContext);

    Task<HttpResponseContext<T>> PostAsync<T>(HttpRequestContext requestContext);

    Task<HttpResponseContext<T>> PatchAsync<T>(HttpRequestContext requestContext);
}
