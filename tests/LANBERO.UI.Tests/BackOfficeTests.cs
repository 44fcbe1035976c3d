/*
 * Drives the back-office pages for plans, users, subscribers and clients the way their page script
 * calls them: client.Ajax names a page handler (SaveItem, UpdateItem, FetchItem or FetchItems) and
 * sends form fields with it. Each test then reads one property of the JSON reply, either rendered
 * HTML or errors, and checks portal.Store for what was written. The remaining tests build view
 * models, list partials and page-model subclasses directly in a service scope. They check
 * validation, empty lists, the grid header text and a dashboard call made with the admin's Bearer
 * token. All tests share one PortalFactory, so Store records carry over between them.
 */
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Text.Json;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Shared.DTOs.Tenants;
using LANBERO.Shared.Models;
using LANBERO.UI.Common;
using LANBERO.UI.Services.Helpers;
using LANBERO.UI.Services.Interfaces;
using LANBERO.UI.ViewModels.Clients;
using LANBERO.UI.ViewModels.Plans;
using LANBERO.UI.ViewModels.Tenants;
using LANBERO.UI.ViewModels.Users;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;

namespace LANBERO.UI.Tests;

/// <summary>
/// The back-office listing pages, called as their script calls them, against the stand-in.
/// </summary>
public class BackOfficeTests : IClassFixture<PortalFactory>
{
    private readonly PortalFactory portal;

    public BackOfficeTests(PortalFactory portal) => this.portal = portal;

    /// <summary>
    /// Reads one top-level property of the JSON body as a string. If the property is missing,
    /// GetProperty throws, so the test fails here rather than at an assertion.
    /// </summary>
    private static async Task<string> Text(HttpResponseMessage response, string property)
        => (await response.Json()).GetProperty(property).GetString()!;

    [Fact]
    public async Task Plans_are_added_filtered_edited_and_their_features_saved()
    {
        var client = await portal.SignIn();
        const string page = "/Subscriptions/Plans";
        (string, string)[] Plan(string name, string? id = null) => new[] { ("Id", id ?? ""), ("Name", name), ("Description", "A plan"),
            ("MonthlyPrice", "5"), ("MonthlyCurrency", "EUR"), ("YearlyPrice", "50"), ("YearlyCurrency", "EUR"), ("IsPublic", "true") };

        // Plan builds the plan form fields. An empty Id saves a new plan, and a filled Id names
        // the plan that UpdateItem replaces.
        Assert.Equal(HttpStatusCode.OK, (await client.Ajax(page, "SaveItem", Plan("Basic"))).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.Ajax(page, "SaveItem", Plan("Bronze"))).StatusCode);
        // This name differs from Basic only in case, and the expected error quotes it back. So a
        // name is refused when it matches an existing plan, whatever the case.
        var duplicate = await client.Ajax(page, "SaveItem", Plan("basic"));
        // Paging and filtering travel on the handler string as extra query parameters. Filter b
        // keeps Basic and Bronze despite their capital B, and drops the seeded Team, which has no
        // b.
        var list = await Text(await client.Ajax(page, "FetchItems&page=1&filter=b"), "listContent");
        var id = portal.Store.Plans.Single(x => x.Name == "Bronze").Id.ToString()!;
        var form = await Text(await client.Ajax(page, "FetchItem", ("id", id)), "formContent");
        await client.Ajax(page, "UpdateItem", Plan("Silver", id));
        // The features go as a raw JSON array of numeric FeatureType values. StringContent labels
        // this body text/plain by default, yet the OK status asserted below shows the endpoint
        // accepts it.
        var features = await client.PostAsync($"/api/plan-service/{id}", new StringContent("[1,3]"));
        // planFeatures is an HTML string of checkboxes whose values are the numeric features, and
        // only saved features carry checked. Posting [1,3] gives checked boxes for 1 and 3 but not
        // for 0.
        var featureForm = (await (await client.GetAsync($"/api/plan-service/{id}")).Json()).GetProperty("planFeatures").GetString();

        Assert.Contains("A plan named basic already exists.", await Text(duplicate, "errors"));
        Assert.Contains("Basic", list);
        Assert.Contains("Bronze", list);
        Assert.DoesNotContain("Team", list);
        Assert.Contains("value=\"Bronze\"", form);
        Assert.Equal("Silver", portal.Store.Plans.Single(x => x.Id.ToString() == id).Name);
        Assert.Equal(HttpStatusCode.OK, features.StatusCode);
        Assert.Contains("value=\"1\" id=\"feature-Reports\" checked", featureForm);
        Assert.Contains("value=\"3\" id=\"feature-SingleSignOn\" checked", featureForm);
        Assert.DoesNotContain("value=\"0\" id=\"feature-Dashboard\" checked", featureForm);
    }

    [Fact]
    public async Task Users_are_added_edited_given_roles_and_sent_their_activation()
    {
        var client = await portal.SignIn();
        const string page = "/Authorisation/Users";

        var saved = await client.Ajax(page, "SaveItem", ("FirstName", "Grace"), ("LastName", "Hopper"), ("Email", "grace@example.test"), ("Roles", "Admin"));
        // An empty first name is refused with 400, and only the status is checked.
        var emptyName = await client.Ajax(page, "SaveItem", ("FirstName", ""), ("LastName", "Hopper"), ("Email", "g2@example.test"));
        // This email already belongs to the user saved two lines up, so the save replies with an
        // errors message naming the address.
        var duplicate = await client.Ajax(page, "SaveItem", ("FirstName", "Grace"), ("LastName", "Again"), ("Email", "grace@example.test"));
        var id = portal.Store.Users.Single(x => x.Email == "grace@example.test").Id.ToString();
        // UpdateItem resends every field along with the Id. The Roles sent here replace the
        // earlier Admin role rather than joining it, which the exact equality on Roles below
        // requires.
        await client.Ajax(page, "UpdateItem", ("Id", id), ("FirstName", "Grace"), ("LastName", "Brewster"), ("Email", "grace@example.test"), ("Roles", "Subscriber"));
        var list = await Text(await client.Ajax(page, "FetchItems&filter=grace"), "listContent");
        // The role autocomplete replies with a results array of id/text pairs, and both members
        // carry the role name.
        var roles = (await (await client.GetAsync("/api/user-role-autocomplete")).Json()).GetProperty("results").GetRawText();
        var activation = await (await client.GetAsync($"/api/resend-activation?userId={id}")).Json();

        Assert.Equal(HttpStatusCode.OK, saved.StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, emptyName.StatusCode);
        Assert.Contains("grace@example.test is already in use.", await Text(duplicate, "errors"));
        Assert.Contains("Grace Brewster", list);
        // Each listed user has an activationEmail element whose data-id is the user id, the same
        // id that the resend-activation call takes.
        Assert.Contains($"class=\"activationEmail\" data-id=\"{id}\"", list);
        Assert.Equal(new[] { "Subscriber" }, portal.Store.Users.Single(x => x.Email == "grace@example.test").Roles);
        Assert.Contains("{\"id\":\"SuperAdmin\",\"text\":\"SuperAdmin\"}", roles);
        Assert.True(activation.GetProperty("isSuccess").GetBoolean());
    }

    [Fact]
    public async Task Subscribers_are_added_through_signup_listed_by_the_hand_compiled_view_and_edited()
    {
        var client = await portal.SignIn();
        const string page = "/Subscriptions/Subscribers";

        var starter = portal.Store.Plans.Single(x => x.Name == "Starter").Id.ToString()!;
        // The page's plan picker renders each plan as an option, with the plan id as its value and
        // the plan name as its text.
        var picker = await (await client.GetAsync(page)).Html();
        var saved = await client.Ajax(page, "SaveItem", ("FirstName", "Alan"), ("LastName", "Turing"), ("EmailAddress", "alan@example.test"), ("OrganisationName", "Bletchley"), ("PlanId", starter));
        var badEmail = await client.Ajax(page, "SaveItem", ("FirstName", "Alan"), ("LastName", "Turing"), ("EmailAddress", "not-an-email"));
        var tenant = portal.Store.Tenants.Single(x => x.Name == "Bletchley");
        // This page returns its HTML under viewData, not under formContent or listContent as the
        // plan, user and client pages do.
        var form = await Text(await client.Ajax(page, "FetchItem", ("id", tenant.Id.ToString())), "viewData");
        // This update sends no PlanId, yet the list below still shows Starter and its price. So an
        // update without a plan keeps the tenant's plan.
        var updated = await client.Ajax(page, "UpdateItem", ("Id", tenant.Id.ToString()), ("FirstName", "Alan"), ("LastName", "Mathison"), ("EmailAddress", "alan@example.test"), ("OrganisationName", "Hut 8"));
        var list = await Text(await client.Ajax(page, "FetchItems&filter=hut"), "viewData");

        Assert.Contains($"<option value=\"{starter}\">Starter</option>", picker);
        Assert.Equal(HttpStatusCode.OK, saved.StatusCode);
        Assert.Contains("Invalid email address.", await Text(badEmail, "errors"));
        Assert.Contains("value=\"Bletchley\"", form);
        Assert.True((await updated.Json()).GetProperty("success").GetBoolean());
        Assert.Contains("Created On", list);
        Assert.Contains("Alan Mathison", list);
        Assert.Contains("Hut 8", list);
        Assert.Contains("Starter", list);
        // 9.99 is Starter's monthly price as the Store seeds it.
        Assert.Contains("9.99", list);
        Assert.Contains("In-Active", list);
    }

    [Fact]
    public async Task Clients_are_added_edited_and_an_empty_name_refused()
    {
        var client = await portal.SignIn();
        const string page = "/Subscriptions/Clients";
        (string, string)[] Client(string name, string? id = null) => new[] { ("Id", id ?? ""), ("OrganisationName", name), ("OrganisationType", "2"),
            ("ContactFirstName", "Kay"), ("ContactLastName", "Nine"), ("ContactEmail", "kay@example.test") };

        // Client builds the client form fields, with an empty Id for a new record.
        // OrganisationType goes as a numeric string.
        await client.Ajax(page, "SaveItem", Client("Acme"));
        await client.Ajax(page, "SaveItem", Client("Globex"));
        var emptyName = await client.Ajax(page, "SaveItem", Client(""));
        var id = portal.Store.Clients.Single(x => x.OrganisationName == "Globex").Id.ToString()!;
        var form = await Text(await client.Ajax(page, "FetchItem", ("id", id)), "formContent");
        await client.Ajax(page, "UpdateItem", Client("Initech", id));
        // With no page or filter, FetchItems lists the clients. Globex is absent because
        // UpdateItem renamed that same record to Initech rather than adding a new one.
        var list = await Text(await client.Ajax(page, "FetchItems"), "listContent");

        Assert.Equal(HttpStatusCode.BadRequest, emptyName.StatusCode);
        Assert.Contains("value=\"Globex\"", form);
        Assert.Contains("Acme", list);
        Assert.Contains("Initech", list);
        Assert.DoesNotContain("Globex", list);
    }

    [Fact]
    public void View_models_validate_their_fields()
    {
        // Passing validateAllProperties true makes TryValidateObject check every validation
        // attribute, not only Required, so format and range rules are tested as well.
        static bool Valid(object model) => Validator.TryValidateObject(model, new ValidationContext(model), null, validateAllProperties: true);
        var plan = new PlanViewModel { Name = "Pro", Description = "A plan", MonthlyCurrency = "USD", YearlyCurrency = "USD" };
        var user = new UserViewModel { FirstName = "Ada", LastName = "Byron", Email = "ada@example.test" };
        var tenant = new TenantViewModel { FirstName = "Ada", LastName = "Byron", EmailAddress = "ada@example.test" };
        var client = new ClientViewModel { OrganisationName = "Acme", ContactFirstName = "Kay", ContactLastName = "Nine", ContactEmail = "kay@example.test" };

        Assert.True(Valid(plan) && Valid(user) && Valid(tenant) && Valid(client));
        // Each failing model differs from a passing one in a single field: a two-letter currency,
        // a negative price, a one-letter first name, an email without @, or one with nothing after
        // @.
        Assert.False(Valid(new PlanViewModel { Name = "Pro", Description = "A plan", MonthlyCurrency = "US", YearlyCurrency = "USD" }));
        Assert.False(Valid(new PlanViewModel { Name = "Pro", Description = "A plan", MonthlyCurrency = "USD", YearlyCurrency = "USD", MonthlyPrice = -1 }));
        Assert.False(Valid(new UserViewModel { FirstName = "A", LastName = "Byron", Email = "ada@example.test" }));
        Assert.False(Valid(new TenantViewModel { FirstName = "Ada", LastName = "Byron", EmailAddress = "ada" }));
        Assert.False(Valid(new ClientViewModel { OrganisationName = "Acme", ContactFirstName = "Kay", ContactLastName = "Nine", ContactEmail = "k@" }));
    }

    [Fact]
    public async Task An_empty_list_renders_the_no_content_view()
    {
        using var scope = portal.Services.CreateScope();
        var renderer = scope.ServiceProvider.GetRequiredService<IRazorPartialToStringRenderer>();

        // The partials get an empty PaginatedList, not null, and must show their empty-state text
        // for it.
        var users = await renderer.RenderPartialToStringAsync("~/Areas/Authorisation/Pages/_UserList.cshtml", new PaginatedList<UserViewModel>());
        var tenants = await renderer.RenderPartialToStringAsync("~/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml", new PaginatedList<TenantDTO>());

        Assert.Contains("Nothing found.", users);
        Assert.Contains("Nothing found.", tenants);
    }

    /// <summary>
    /// Subclasses BasePageModel to reach its protected BuildListResult, so the header text it
    /// builds can be checked from a list made in memory.
    /// </summary>
    private class HeaderProbe : BasePageModel<UserViewModel>
    {
        public HeaderProbe(IHttpClientService httpClientService, IRazorPartialToStringRenderer renderer) : base(httpClientService, renderer) { }
        protected override int ItemCount => 2;
        protected override string DataTablePath => "~/Areas/Authorisation/Pages/_UserList.cshtml";
        protected override string FormPath => "~/Areas/Authorisation/Pages/_UserForm.cshtml";
        protected override string HeaderTitle => "Users";
        protected override HttpRequestContext BuildFetchManyRequest(int? page = 1, string filter = "") => HttpRequestContext.Builder;
        protected override HttpRequestContext BuildCreateItemRequest(UserViewModel viewModel) => HttpRequestContext.Builder;
        protected override HttpRequestContext BuildUpdateItemRequest(UserViewModel viewModel) => HttpRequestContext.Builder;
        protected override HttpRequestContext BuildFetchSingleItemRequest(Guid key) => HttpRequestContext.Builder;

        public string Header(int pageNumber, int items, int total)
        {
            var list = new PaginatedList<UserViewModel> { PageNumber = pageNumber, TotalCount = total };
            list.Items.AddRange(Enumerable.Range(0, items).Select(x => new UserViewModel { FirstName = "Ada", LastName = "Byron", Email = "a@b.c" }));
            var result = (JsonResult)BuildListResult(list, true);
            return JsonSerializer.Serialize(result.Value);
        }
    }

    [Fact]
    public void The_grid_header_tells_what_the_page_shows()
    {
        using var scope = portal.Services.CreateScope();
        // A page model created by hand has no request. This PageContext gives it an HttpContext
        // whose services come from the test scope.
        var probe = new HeaderProbe(scope.ServiceProvider.GetRequiredService<IHttpClientService>(), scope.ServiceProvider.GetRequiredService<IRazorPartialToStringRenderer>())
        {
            PageContext = new PageContext { HttpContext = new DefaultHttpContext { RequestServices = scope.ServiceProvider } }
        };

        Assert.Contains("Nothing found for Users", probe.Header(1, 0, 0));
        Assert.Contains("showing single item for Users", probe.Header(1, 1, 1));
        // Page 2 with 2 items covers items 3 to 4. With a total of 4 the text stops after the 4,
        // where a '<' follows; with a total of 7 it goes on to "of 7".
        Assert.Contains("Showing 3 to 4\\u003C", probe.Header(2, 2, 4));
        Assert.Contains("Showing 3 to 4 of 7", probe.Header(2, 2, 7));
    }

    private class PlanDashboard : BaseDashboardModel<PlanViewModel>
    {
        public PlanDashboard(IHttpClientService httpClientService, IRazorPartialToStringRenderer renderer) : base(httpClientService, renderer) { }
        protected override string GetEndPointUrl => "api/v1/plans";
        /// <summary>
        /// PortalApi is the key of the HttpClient the dashboard base uses to call GetEndPointUrl.
        /// </summary>
        protected override string HttpClientKey => "PortalApi";
        protected override string FormPath => "~/Areas/Subscriptions/Pages/Plans/_PlanEditForm.cshtml";
    }

    [Fact]
    public async Task Generic_search_and_the_dashboard_base_reach_the_api_with_the_users_token()
    {
        using var scope = portal.Services.CreateScope();
        // This context plays the incoming request. It carries the admin's Bearer token and the
        // XMLHttpRequest header that marks an Ajax call. Setting it on IHttpContextAccessor lets
        // services resolved from this scope read both headers.
        var context = new DefaultHttpContext { RequestServices = scope.ServiceProvider };
        context.Request.Headers.Authorization = $"Bearer {await AdminToken()}";
        context.Request.Headers["X-Requested-With"] = "XMLHttpRequest";
        scope.ServiceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext = context;

        // The Store seeds Enterprise as a non-public plan. Finding it with the admin's token, from
        // a lowercase term, shows the search is not limited to public plans.
        var found = await scope.ServiceProvider.GetRequiredService<GenericAutoComplete>().Search<PlanViewModel>("api/v1/plans", "enterprise", 1);
        var dashboard = new PlanDashboard(scope.ServiceProvider.GetRequiredService<IHttpClientService>(), scope.ServiceProvider.GetRequiredService<IRazorPartialToStringRenderer>())
        {
            PageContext = new PageContext { HttpContext = context }
        };
        var form = (JsonResult)await dashboard.OnGetFetchItems(found.Items.Single().Id!.Value);

        Assert.Equal("Enterprise", found.Items.Single().Name);
        Assert.Contains("value=\\u0022Enterprise\\u0022", JsonSerializer.Serialize(form.Value));
    }

    private async Task<string> AdminToken()
    {
        // Posts the fixture's admin credentials to the authenticate endpoint through
        // portal.StandIn's client. The accessToken in the reply becomes the Bearer token, and a
        // reply without it throws at GetProperty.
        var response = await portal.StandIn.CreateClient().PostAsync("api/v1/authenticate",
            JsonContent(new { Email = PortalFactory.AdminEmail, Password = PortalFactory.AdminPassword }));
        return (await response.Json()).GetProperty("accessToken").GetString()!;
    }

    /// <summary>
    /// Serializes with default options, so property names stay as declared (Email, Password), and
    /// labels the body as UTF-8 application/json.
    /// </summary>
    private static StringContent JsonContent(object body) => new(JsonSerializer.Serialize(body), System.Text.Encoding.UTF8, "application/json");
}
