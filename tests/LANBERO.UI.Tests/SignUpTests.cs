using System.Net;

namespace LANBERO.UI.Tests;

/// <summary>
/// The public sign-up journey through the portal's endpoints and the stand-in.
/// </summary>
public class SignUpTests : IClassFixture<PortalFactory>
{
    private readonly PortalFactory portal;

    public SignUpTests(PortalFactory portal) => this.portal = portal;

    [Fact]
    public async Task The_pricing_page_lists_the_public_plans_with_the_signup_form()
    {
        // A fresh browser, so the page is seen anonymously; the decoded HTML lets the pound sign
        // match directly.
        var html = await (await portal.Browser().GetAsync("/pricing")).Html();

        Assert.Contains("Starter", html);
        Assert.Contains("£29.00/mo", html);
        Assert.DoesNotContain("Enterprise", html);
        Assert.Contains("id=\"signup-form\"", html);
    }

    [Fact]
    public async Task A_visitor_signs_up_confirms_chooses_a_plan_pays_and_can_then_sign_in()
    {
        // One browser walks every step, so cookies set by one registration step reach the next.
        var client = portal.Browser();
        var planId = portal.Store.Plans.Single(x => x.Name == "Starter").Id;

        var signup = await (await client.PostJson($"/api/user-registration/signup/{planId}",
            new { FirstName = "Mary", LastName = "Somerville", Email = "mary@example.test", Password = "Secret#1" })).Json();
        var otpPage = await client.GetAsync("/Identity/Register/OTP");
        var wrong = await client.PostJson("/api/user-registration/confirm/not-the-code");
        var otp = portal.Store.Users.Single(x => x.Email == "mary@example.test").Otp;
        // %3F decodes to a question mark after the valid code; this confirmation has to fail, so
        // extra characters after a correct code are not accepted.
        var strayMark = await client.PostJson($"/api/user-registration/confirm/{otp}%3F");
        var right = await client.PostJson($"/api/user-registration/confirm/{otp}");
        var planPage = await (await client.GetAsync("/Identity/Register/PlanSelection")).Html();
        // Annually selects the yearly price, which the payment page below shows as $99.00/yr.
        var plan = await client.PostJson($"/api/user-registration/plan/{planId}/Annually");
        var session = (await (await client.PostJson("/api/create-payment-session")).Json()).GetProperty("sessionId").GetString();
        var payment = await (await client.GetAsync($"/register/complete-payment/{session}/card")).Html();
        var complete = await client.GetAsync("/register/complete");
        // After completion the same browser can no longer open the OTP step and is redirected.
        var afterComplete = await client.GetAsync("/Identity/Register/OTP");
        // A fresh browser also gets the login link from the registration-complete page.
        var registered = await portal.Browser().GetAsync("/registration-complete");

        Assert.True(signup.GetProperty("redirectToMethod").GetBoolean());
        Assert.Equal(HttpStatusCode.OK, otpPage.StatusCode);
        Assert.Contains("\"success\":false", await wrong.Content.ReadAsStringAsync());
        Assert.Contains("\"success\":false", await strayMark.Content.ReadAsStringAsync());
        Assert.Contains("\"success\":true", await right.Content.ReadAsStringAsync());
        Assert.Contains("Starter: $9.99/mo", planPage);
        Assert.Contains("\"success\":true", await plan.Content.ReadAsStringAsync());
        Assert.Contains("Amount: <strong>$99.00/yr</strong>", payment);
        Assert.Contains("Status: <strong>Unpaid</strong>", payment);
        Assert.Contains("href=\"/login\"", await complete.Html());
        Assert.Equal(HttpStatusCode.Redirect, afterComplete.StatusCode);
        Assert.Contains("href=\"/login\"", await registered.Html());
        // SignIn asserts the redirect, so the new account, still shown as unpaid, can sign in.
        await portal.SignIn("mary@example.test", "Secret#1");
    }

    [Fact]
    public async Task Signup_rules_empty_body_plan_id_and_the_subscription_policy()
    {
        // No body at all is refused with 400.
        var empty = await portal.Browser().PostJson($"/api/user-registration/signup/{Guid.Empty}");
        // Guid.Empty as the plan id means no plan chosen: the answer points to the dashboard and
        // not to the method step.
        var withoutPlan = await (await portal.Browser().PostJson($"/api/user-registration/signup/{Guid.Empty}",
            new { FirstName = "Ida", LastName = "Rhodes", Email = "ida@example.test", Password = "Secret#1" })).Json();
        // A signed-in user opening a registration page is redirected to the root with a ReturnUrl,
        // not to /login.
        var cookiesUser = await (await portal.SignIn()).GetAsync("/Identity/Register/OTP");

        Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);
        Assert.True(withoutPlan.GetProperty("redirectToDashboard").GetBoolean());
        Assert.False(withoutPlan.GetProperty("redirectToMethod").GetBoolean());
        Assert.Equal(HttpStatusCode.Redirect, cookiesUser.StatusCode);
        Assert.StartsWith("http://localhost/?ReturnUrl=", cookiesUser.Headers.Location!.ToString());
    }
}
