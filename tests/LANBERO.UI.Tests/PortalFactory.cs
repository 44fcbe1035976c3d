extern alias standin;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using StandInProgram = standin::PortalApiStandIn.Program;
using StandInStore = standin::PortalApiStandIn.Store;

namespace LANBERO.UI.Tests;

/// <summary>
/// The portal as its Program joins it, with its "PortalApi" client reaching the back-end stand-in
/// in-process.
/// </summary>
public class PortalFactory : WebApplicationFactory<Program>
{
    public const string AdminEmail = "admin@portal.test";
    public const string AdminPassword = "Admin#2026";

    public WebApplicationFactory<StandInProgram> StandIn { get; } = new();

    public StandInStore Store => StandIn.Services.GetRequiredService<StandInStore>();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
        => builder.ConfigureServices(services => services.AddHttpClient("PortalApi")
            .ConfigurePrimaryHttpMessageHandler(() => StandIn.Server.CreateHandler()));

    /// <summary>
    /// Redirects are returned rather than followed so tests can read status and Location; the
    /// factory's default cookie handling still keeps antiforgery and sign-in cookies across calls
    /// on one client.
    /// </summary>
    public HttpClient Browser() => CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

    public async Task<HttpClient> SignIn(string email = AdminEmail, string password = AdminPassword)
    {
        var client = Browser();
        // The GET inside Token runs before the POST and sets the antiforgery cookie that must
        // travel with the posted token.
        var response = await client.PostForm("/login", await client.Token("/login"), ("Email", email), ("Password", password));
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        return client;
    }

    /// <summary>
    /// A subscriber made through the public sign-up: signed up, confirmed and with a plan chosen.
    /// Returns the browser that walked the journey and the payment session it ended on.
    /// </summary>
    public async Task<(HttpClient Client, string SessionId)> SignUp(string email, string planName = "Team", string cycle = "Monthly")
    {
        var client = Browser();
        var planId = Store.Plans.Single(x => x.Name == planName).Id;
        var signup = await client.PostJson($"/api/user-registration/signup/{planId}",
            new { FirstName = "Ada", LastName = "Lovelace", Email = email, Password = "Secret#1", OrganisationName = "Engines" });
        Assert.Equal(HttpStatusCode.OK, signup.StatusCode);
        var otp = Store.Users.Single(x => x.Email == email).Otp;
        Assert.Contains("true", await (await client.PostJson($"/api/user-registration/confirm/{otp}")).Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.OK, (await client.PostJson($"/api/user-registration/plan/{planId}/{cycle}")).StatusCode);
        var session = await (await client.PostJson("/api/create-payment-session")).Content.ReadAsStringAsync();
        // Pulls sessionId out of the raw JSON text; with no match the group value is an empty
        // string, not an exception.
        return (client, Regex.Match(session, "\"sessionId\":\"([^\"]+)\"").Groups[1].Value);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (disposing) StandIn.Dispose();
    }
}

public static class BrowserExtensions
{
    public static async Task<string> Token(this HttpClient client, string url)
    {
        var html = await client.GetStringAsync(url);
        // The pattern needs the attributes in exactly this order and quoting; other markup yields
        // an empty token.
        return Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
    }

    public static Task<HttpResponseMessage> PostForm(this HttpClient client, string url, string token, params (string Key, string Value)[] fields)
        => client.PostAsync(url, new FormUrlEncodedContent(fields.Select(x => new KeyValuePair<string, string>(x.Key, x.Value))
            .Append(new("__RequestVerificationToken", token))));

    public static Task<HttpResponseMessage> PostJson(this HttpClient client, string url, object? body = null)
        => client.PostAsync(url, new StringContent(body is null ? "" : System.Text.Json.JsonSerializer.Serialize(body), System.Text.Encoding.UTF8, "application/json"));

    /// <summary>
    /// A page handler called as the listing script calls it: AJAX header and the page's antiforgery token.
    /// </summary>
    public static async Task<HttpResponseMessage> Ajax(this HttpClient client, string page, string handler, params (string Key, string Value)[] fields)
    {
        var token = await client.Token(page);
        // Handlers whose names start with FetchItems go out as GET with no body; every other
        // handler is POSTed with the fields form-encoded.
        var request = new HttpRequestMessage(handler.StartsWith("FetchItems") ? HttpMethod.Get : HttpMethod.Post, $"{page}?handler={handler}");
        request.Headers.Add("X-Requested-With", "XMLHttpRequest");
        // The token travels in a header instead of a form field, while the cookie set by the GET
        // above comes from the client.
        request.Headers.Add("RequestVerificationToken", token);
        if (request.Method == HttpMethod.Post)
            request.Content = new FormUrlEncodedContent(fields.Select(x => new KeyValuePair<string, string>(x.Key, x.Value)));
        return await client.SendAsync(request);
    }

    public static async Task<System.Text.Json.JsonElement> Json(this HttpResponseMessage response)
        => System.Text.Json.JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;

    /// <summary>
    /// Entities are decoded so assertions can use plain characters, such as a pound sign the page
    /// rendered as an entity.
    /// </summary>
    public static async Task<string> Html(this HttpResponseMessage response) => WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
}
