/*
 * Signs a subscriber up and in through the portal, then fetches the profile, billing, invoice and
 * settings pages over the signed-in client and checks their HTML and status codes. The last test
 * checks the invoice list component on its own, outside any request. xUnit's class fixture gives
 * all tests in this class one PortalFactory, so users and invoices created by one test stay in
 * portal.Store for the others.
 */
using System.Net;
using LANBERO.Shared.DTOs;
using LANBERO.Shared.Models;
using LANBERO.UI.Components;
using LANBERO.UI.Services.Interfaces;
using LANBERO.Http;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;

namespace LANBERO.UI.Tests;

/// <summary>
/// The account pages of a subscriber made through the sign-up journey.
/// </summary>
public class AccountTests : IClassFixture<PortalFactory>
{
    private readonly PortalFactory portal;

    public AccountTests(PortalFactory portal) => this.portal = portal;

    [Fact]
    public async Task The_account_pages_open_with_the_subscribers_data()
    {
        await portal.SignUp("ada@example.test");
        var client = await portal.SignIn("ada@example.test", "Secret#1");

        var profile = await (await client.GetAsync("/Profile")).Html();
        var billing = await (await client.GetAsync("/billing")).Html();
        var invoiceId = portal.Store.Invoices.Single().Invoice.Id;
        var invoice = await client.GetAsync($"/invoice-details/{invoiceId}");

        Assert.Contains("Ada Lovelace", profile);
        Assert.Contains("ada@example.test", profile);
        Assert.Contains("Team", billing);
        // The Store prices Team at 29 GBP a month. The billing page therefore shows the currency
        // symbol, two decimals and a "/mo" suffix.
        Assert.Contains("£29.00/mo", billing);
        Assert.Contains($"href=\"/invoice-details/{invoiceId}\"", billing);
        Assert.Contains("Unpaid", billing);
        Assert.Equal(HttpStatusCode.OK, invoice.StatusCode);
        foreach (var page in new[] { "/Profile/Settings", "/site-settings", "/pricing-management", "/payment-management" })
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(page)).StatusCode);
    }

    [Fact]
    public async Task An_annual_fee_shows_per_year_in_its_currency()
    {
        await portal.SignUp("annual@example.test", "Starter", "Annually");
        var billing = await (await (await portal.SignIn("annual@example.test", "Secret#1")).GetAsync("/billing")).Html();

        // The Store prices Starter at 99 USD a year. Choosing "Annually" switches the page to that
        // amount, its own currency symbol and "/yr".
        Assert.Contains("$99.00/yr", billing);
    }

    [Fact]
    public async Task The_invoice_list_renders_empty_when_its_call_fails()
    {
        using var scope = portal.Services.CreateScope();
        var component = new InvoiceListComponent(scope.ServiceProvider.GetRequiredService<IHttpClientService>());

        // Outside a request there is no Bearer token, so the stand-in refuses the call.
        var result = (ViewViewComponentResult)await component.InvokeAsync();
        // The model the component returned, which is null here, goes to its partial unchanged. The
        // "Nothing found." text tested below therefore comes from the view's own handling of a
        // null list.
        var html = await scope.ServiceProvider.GetRequiredService<IRazorPartialToStringRenderer>()
            .RenderPartialToStringAsync("/Pages/Shared/Components/InvoiceListComponent/Default.cshtml", (PaginatedList<InvoiceResponse>?)result.ViewData!.Model);

        Assert.Null(result.ViewData.Model);
        Assert.Contains("Nothing found.", html);
    }
}
