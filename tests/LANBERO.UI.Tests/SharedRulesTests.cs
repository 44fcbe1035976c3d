using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Security.Claims;
using System.Text;
using JWTTokenHelper;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.DTOs.Plans;
using LANBERO.Shared.Models;
using LANBERO.UI.Common.Attributes;
using LANBERO.UI.Common.Extensions;
using LANBERO.UI.ViewModels;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using Utilities.Extensions;

namespace LANBERO.UI.Tests;

public class SharedRulesTests : IClassFixture<PortalFactory>
{
    private readonly PortalFactory portal;

    public SharedRulesTests(PortalFactory portal) => this.portal = portal;

    private IHttpClientService HttpClientService() => portal.Services.CreateScope().ServiceProvider.GetRequiredService<IHttpClientService>();

    [Fact]
    public async Task HttpClientService_reads_the_result_of_a_successful_call()
    {
        var response = await HttpClientService().GetAsync<PaginatedList<PlanDTO>>(HttpRequestContext.Builder.SetUrl("api/v1/pricing").SetClientKey("PortalApi"));

        Assert.True(response.IsSuccess);
        Assert.Equal(new[] { "Starter", "Team" }, response.GetResult().Items.Select(x => x.Name));
    }

    [Fact]
    public async Task HttpClientService_gives_the_error_list_of_a_failed_call()
    {
        var response = await HttpClientService().PostAsync<object>(HttpRequestContext.Builder
            .SetUrl("api/v1/authenticate").SetModel(new { Email = PortalFactory.AdminEmail, Password = "wrong" }).SetClientKey("PortalApi"));

        Assert.False(response.IsSuccess);
        Assert.Equal(HttpStatusCode.BadRequest, response.HttpResponse.StatusCode);
        Assert.Equal("Credentials", Assert.Single(response.FailureResult.Errors).Code);
    }

    [Fact]
    public async Task GetResult_of_a_failed_list_call_is_an_empty_list()
    {
        // No Bearer token: the plan list is refused.
        var response = await HttpClientService().GetAsync<PaginatedList<PlanDTO>>(HttpRequestContext.Builder.SetUrl("api/v1/plans?page=1").SetClientKey("PortalApi"));

        Assert.False(response.IsSuccess);
        Assert.Equal("Unauthorised", response.FailureResult.Errors.Single().Code);
        // On failure GetResult still yields a list with no items rather than null or an exception,
        // so callers can render it directly.
        Assert.Empty(response.GetResult().Items);
    }

    /// <summary>
    /// HMAC-SHA256 signing keys must be at least 256 bits, so the secret strings here are longer
    /// than 32 UTF-8 bytes.
    /// </summary>
    private static readonly JwtConfig Config = new() { Secret = "a-test-secret-that-is-long-enough-0123456789", Issuer = "issuer", Audience = "portal" };

    /// <summary>
    /// Signs with the secret passed in, not Config's, so a different secret produces a token Config
    /// cannot verify; issuer and audience always match Config.
    /// </summary>
    private static string Token(string secret, DateTime notBefore, DateTime expires)
        => new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(Config.Issuer, Config.Audience,
            new[] { new Claim("email", "ada@example.test"), new Claim("role", "Subscriber") }, notBefore, expires,
            new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(secret)), SecurityAlgorithms.HmacSha256)));

    [Fact]
    public void A_valid_token_gives_its_claims_and_the_cookie_expires_with_it()
    {
        // JWT times are whole seconds, so the expiry is compared below as Unix seconds to drop the
        // sub-second part.
        var expires = DateTime.UtcNow.AddMinutes(30);
        var token = Token(Config.Secret, DateTime.UtcNow.AddMinutes(-1), expires);

        var principal = ClaimsBuilder.AddClaims(token, isPersistent: true, Config);
        // The properties take their expiry from the token and keep the raw token under
        // "access_token".
        var properties = ClaimsBuilder.GetAuthProperties(principal!, true, token);

        Assert.True(principal!.IsInRole("Subscriber"));
        Assert.Equal(new DateTimeOffset(expires).ToUnixTimeSeconds(), properties.ExpiresUtc!.Value.ToUnixTimeSeconds());
        Assert.Equal(token, properties.GetTokenValue("access_token"));
    }

    [Fact]
    public void A_token_with_a_bad_signature_or_not_yet_valid_is_refused()
    {
        var otherSecret = Token("another-secret-that-is-long-enough-0123456789", DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(30));
        // Right key but starting two minutes ahead; for AddClaims to return null, any clock
        // tolerance it allows must be under two minutes.
        var notYetValid = Token(Config.Secret, DateTime.UtcNow.AddMinutes(2), DateTime.UtcNow.AddMinutes(30));

        Assert.Null(JwtTokenUtility.DecodeToken(new TokenDecodeContext { Config = Config, Token = otherSecret }));
        Assert.Null(ClaimsBuilder.AddClaims(notYetValid, false, Config));
    }

    [Fact]
    public void SplitByUpperCase_and_GetInitials()
    {
        // A run of capitals stays together until the capital that starts the next word:
        // "HTMLParser" gives "HTML Parser".
        Assert.Equal("HTML Parser", "HTMLParser".SplitByUpperCase());
        // Digits split off too, and toLowercase lowers every word: "userId2" gives "user id 2".
        Assert.Equal("user id 2", "userId2".SplitByUpperCase(toLowercase: true));
        Assert.Equal("", "Blank".SplitByUpperCase());
        // Initials take the first two words only, skip the double space and come out upper-case:
        // "AL".
        Assert.Equal("AL", "ada  lovelace byron".GetInitials(2));
        Assert.Equal("", ((string?)null).GetInitials(2));
    }

    [Fact]
    public async Task Search_parameters_bind_from_the_query_and_a_bad_page_keeps_the_default()
    {
        var context = new DefaultHttpContext();
        // Keys match regardless of case (FILTER binds Filter), and page "abc" fails to parse, so
        // Page keeps its default of 1 while pageSize binds 5.
        context.Request.QueryString = new QueryString("?FILTER=ada&page=abc&pageSize=5");

        var parameters = await UISearchQueryStringParams.BindAsync(context, null!);

        Assert.Equal("ada", parameters.Filter);
        Assert.Equal(1, parameters.Page);
        Assert.Equal(5, parameters.PageSize);
    }

    /// <summary>
    /// Email carries the filter attribute and Name none, giving one property for each outcome.
    /// </summary>
    private class FilteredView
    {
        [SearchFilter(FieldName = "u.email", ComparisonOperator = "LIKE", QueryFilter = "u.email LIKE @p")]
        public string? Email { get; set; }

        public string? Name { get; set; }
    }

    [Fact]
    public void Filter_attribute_gives_field_operator_and_clause_only_where_present()
    {
        var view = new FilteredView();

        Assert.Equal(("u.email", "LIKE", "u.email LIKE @p"), (view.GetField("Email"), view.GetOperator("Email"), view.GetQueryFilter("Email")));
        // A property without the attribute and a name with no property both give empty strings
        // instead of throwing.
        Assert.Equal(("", "", ""), (view.GetField("Name"), view.GetOperator("Name"), view.GetQueryFilter("Name")));
        Assert.Equal("", view.GetField("Unknown"));
        Assert.Equal("EQ", new SearchFilterAttribute("u.name") { FieldName = "u.name" }.ComparisonOperator);
    }

    [Fact]
    public async Task ValidateAntiforgery_refuses_a_post_without_the_token_and_lets_one_with_it_through()
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseTestServer();
        builder.Services.AddAntiforgery();
        await using var app = builder.Build();
        // GetAndStoreTokens returns the request token and also sets the matching antiforgery
        // cookie on the response.
        app.MapGet("/token", (Microsoft.AspNetCore.Antiforgery.IAntiforgery antiforgery, HttpContext context) =>
            antiforgery.GetAndStoreTokens(context).RequestToken);
        app.MapPost("/save", () => "saved").ValidateAntiforgery();
        await app.StartAsync();
        var client = app.GetTestClient();

        var refused = await client.PostAsync("/save", new FormUrlEncodedContent(new Dictionary<string, string>()));
        var tokenResponse = await client.GetAsync("/token");
        var request = new HttpRequestMessage(HttpMethod.Post, "/save") { Content = new FormUrlEncodedContent(new Dictionary<string, string>()) };
        request.Headers.Add("RequestVerificationToken", await tokenResponse.Content.ReadAsStringAsync());
        // The test server's client keeps no cookies, so the cookie is copied by hand, each
        // Set-Cookie cut to its name=value pair before the first semicolon.
        request.Headers.Add("Cookie", tokenResponse.Headers.GetValues("Set-Cookie").Select(x => x.Split(';')[0]));
        var allowed = await client.SendAsync(request);

        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
        Assert.Contains("Antiforgery token validation failed.", await refused.Content.ReadAsStringAsync());
        Assert.Equal("saved", await allowed.Content.ReadAsStringAsync());
    }
}
