/*
 * Drives the portal through anonymous and signed-in browsers from PortalFactory and checks what
 * the start of the app returns: redirects, rendered text, status codes by role, and the JSON
 * answers of page handlers called as AJAX.
 */
using System.Net;

namespace LANBERO.UI.Tests;

/// <summary>
/// The portal's start: landing page, sign-in, policies, the user's token on API calls and the AJAX
/// exception answers.
/// </summary>
public class StartTests : IClassFixture<PortalFactory>
{
    private readonly PortalFactory portal;

    public StartTests(PortalFactory portal) => this.portal = portal;

    [Fact]
    public async Task An_anonymous_visitor_of_the_root_goes_to_the_pricing_page_and_a_signed_in_user_stays()
    {
        var anonymous = await portal.Browser().GetAsync("/");
        var signedIn = await (await portal.SignIn()).GetAsync("/");

        Assert.Equal("/pricing", anonymous.Headers.Location!.OriginalString);
        Assert.Contains("Welcome, Site Admin", await signedIn.Html());
    }

    [Fact]
    public async Task Login_refuses_a_wrong_password_with_a_message_and_honours_the_return_url()
    {
        var client = portal.Browser();
        // One token serves both posts because the same client keeps the antiforgery cookie it came
        // with.
        var token = await client.Token("/login");

        var refused = await client.PostForm("/login", token, ("Email", PortalFactory.AdminEmail), ("Password", "wrong"));
        // The ReturnUrl in the query becomes the redirect target after a good login.
        var signedIn = await client.PostForm("/login?ReturnUrl=/Subscriptions/Plans", token, ("Email", PortalFactory.AdminEmail), ("Password", PortalFactory.AdminPassword));

        Assert.Contains("The e-mail address or password is wrong.", await refused.Html());
        Assert.Equal("/Subscriptions/Plans", signedIn.Headers.Location!.OriginalString);
    }

    [Fact]
    public async Task The_fallback_policy_sends_an_anonymous_visitor_to_login()
    {
        var response = await portal.Browser().GetAsync("/Subscriptions/Plans");

        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        // An anonymous request for a protected page is redirected to /login carrying a ReturnUrl.
        Assert.StartsWith("http://localhost/login?ReturnUrl=", response.Headers.Location!.ToString());
    }

    [Fact]
    public async Task An_api_call_made_after_sign_in_carries_the_users_token()
    {
        // The stand-in answers the plan list only to a Bearer token of an admin.
        var response = await (await portal.SignIn()).Ajax("/Subscriptions/Plans", "FetchItems");
        var json = await response.Json();

        Assert.True(json.GetProperty("isSuccess").GetBoolean());
        // listContent holds the rendered list as one string, so the plan name is looked for in its
        // text.
        Assert.Contains("Starter", json.GetProperty("listContent").GetString());
    }

    [Fact]
    public async Task Policies_admit_by_role()
    {
        // SignUp's account is a subscriber; its address is unique to this test because the Store
        // is shared by all tests in the class.
        await portal.SignUp("policy@example.test");
        var subscriber = await portal.SignIn("policy@example.test", "Secret#1");
        var admin = await portal.SignIn();

        // Signed-in users who lack the role get 403, not a redirect to login; /billing admits the
        // subscriber but refuses the admin.
        Assert.Equal(HttpStatusCode.Forbidden, (await subscriber.GetAsync("/Authorisation/Users")).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await subscriber.GetAsync("/Subscriptions/Subscribers")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await subscriber.GetAsync("/billing")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Subscriptions/Subscribers")).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await admin.GetAsync("/billing")).StatusCode);
    }

    [Fact]
    public async Task A_handler_answers_a_non_ajax_request_and_a_model_error_with_400()
    {
        var client = await portal.SignIn();

        // Without the X-Requested-With header the handler refuses the call with 400.
        var notAjax = await client.GetAsync("/Subscriptions/Plans?handler=FetchItems");
        // A one-character Name breaks the 2-to-100 rule, so the save is answered with 400 and the
        // message arrives in errors as a single string.
        var invalid = await client.Ajax("/Subscriptions/Plans", "SaveItem", ("Name", "P"), ("Description", "A plan"), ("MonthlyCurrency", "USD"), ("YearlyCurrency", "USD"));

        Assert.Equal(HttpStatusCode.BadRequest, notAjax.StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, invalid.StatusCode);
        Assert.Contains("Plan Name must be between 2 and 100 characters.", (await invalid.Json()).GetProperty("errors").GetString());
    }
}
