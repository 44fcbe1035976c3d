using System.Text;
using LANBERO.Http.Common.Contexts;
using Newtonsoft.Json;

namespace LANBERO.Http;

/// <summary>
/// Sends the model as a JSON body and reads a JSON result on success, or the API's error list on
/// failure.
/// </summary>
public class HttpClientService : IHttpClientService
{
    private readonly IHttpClientFactory httpClientFactory;

    public HttpClientService(IHttpClientFactory httpClientFactory)
    {
        this.httpClientFactory = httpClientFactory;
    }

    public Task<HttpResponseContext<T>> GetAsync<T>(HttpRequestContext requestContext)
        => SendAsync<T>(HttpMethod.Get, requestContext);

    public Task<HttpResponseContext<T>> PostAsync<T>(HttpRequestContext requestContext)
        => SendAsync<T>(HttpMethod.Post, requestContext);

    public Task<HttpResponseContext<T>> PatchAsync<T>(HttpRequestContext requestContext)
        => SendAsync<T>(HttpMethod.Patch, requestContext);

    private async Task<HttpResponseContext<T>> SendAsync<T>(HttpMethod method, HttpRequestContext requestContext)
    {
        var client = httpClientFactory.CreateClient(requestContext.ClientKey ?? "");
        using var request = new HttpRequestMessage(method, requestContext.Url);
        if (requestContext.Model is not null)
        {
            request.Content = new StringContent(JsonConvert.SerializeObject(requestContext.Model), Encoding.UTF8, "application/json");
        }

        var response = await client.SendAsync(request);
        var body = await response.Content.ReadAsStringAsync();
        var context = new HttpResponseContext<T> { HttpResponse = response, IsSuccess = response.IsSuccessStatusCode };

        if (context.IsSuccess)
        {
            if (!string.IsNullOrWhiteSpace(body))
            {
                context.ContextResult = JsonConvert.DeserializeObject<T>(body);
            }

            return context;
        }

        context.FailureResult = ReadFailure(body);
        if (context.FailureResult.Errors.Count == 0)
        {
            context.FailureResult.Errors.Add(new FailureError { Code = ((int)response.StatusCode).ToString(), Description = response.ReasonPhrase ?? "" });
        }

        return context;
    }

    private static FailureResult ReadFailure(string body)
    {
        try
        {
            return JsonConvert.DeserializeObject<FailureResult>(body) ?? new FailureResult();
        }
        catch (JsonException)
        {
            return new FailureResult();
        }
    }
}
