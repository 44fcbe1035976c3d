namespace LANBERO.Http.Common.Contexts;

/// <summary>
/// What one API call needs: the URL relative to the client's base address, the body model and the
/// named client's key.
/// </summary>
public class HttpRequestContext
{
    public static HttpRequestContext Builder => new();

    public string Url { get; private set; } = "";

    public object? Model { get; private set; }

    public string? ClientKey { get; private set; }

    public HttpRequestContext SetUrl(string url)
    {
        Url = url;
        return this;
    }

    public HttpRequestContext SetModel(object model)
    {
        Model = model;
        return this;
    }

    public HttpRequestContext SetClientKey(string clientKey)
    {
        ClientKey = clientKey;
        return this;
    }
}
