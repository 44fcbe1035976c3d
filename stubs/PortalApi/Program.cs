// Stand-in for the portal's back-end REST API ("PortalApi"), which is not in this repository: an
// in-memory server for exactly the calls the portal makes. Every payment it opens stays unpaid.
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using JWTTokenHelper;
using LANBERO.Shared.DTOs;
using LANBERO.Shared.DTOs.Clients;
using LANBERO.Shared.DTOs.Plans;
using LANBERO.Shared.DTOs.Stripe;
using LANBERO.Shared.DTOs.Tenants;
using LANBERO.Shared.DTOs.Users;
using LANBERO.Shared.Enums;
using LANBERO.Shared.Models;
using LANBERO.Shared.Types;
using LANBERO.UI.Models;
using LANBERO.UI.Models.Views;
using Microsoft.AspNetCore.Mvc;
using Microsoft.IdentityModel.Tokens;

namespace PortalApiStandIn;

public record Credentials(string? Email, string? Password);

public record UserBody(Guid? Id, string? FirstName, string? LastName, string? Email, bool AccountLocked, bool EmailVerified, List<string>? Roles);

public class Program
{
    private const int PageSize = 20;

    public static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddSingleton<Store>();
        builder.Services.AddSingleton(builder.Configuration.GetSection("Jwt").Get<JwtConfig>()!);
        var app = builder.Build();
        Map(app);
        app.Run();
    }

    private static void Map(WebApplication app)
    {
        var store = app.Services.GetRequiredService<Store>();
        var jwt = app.Services.GetRequiredService<JwtConfig>();
        var log = app.Logger;

        StandInUser? Caller(HttpContext context)
        {
            var header = context.Request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer ")) return null;
            var principal = JwtTokenUtility.DecodeToken(new TokenDecodeContext { Config = jwt, Token = header["Bearer ".Length..] });
            var id = principal?.FindFirst(ClaimTypes.NameIdentifier)?.Value;
            return store.Users.FirstOrDefault(x => x.Id.ToString() == id);
        }

        var api = app.MapGroup("api/v1");
        var signedIn = api.MapGroup("").AddEndpointFilter(async (context, next) =>
            Caller(context.HttpContext) is null ? Error(401, "Unauthorised", "A valid Bearer token is required.") : await next(context));
        var admin = api.MapGroup("").AddEndpointFilter(async (context, next) =>
            Caller(context.HttpContext) is not { } user ? Error(401, "Unauthorised", "A valid Bearer token is required.")
            : user.Roles.Any(x => x is RoleType.Admin or RoleType.SuperAdmin) ? await next(context)
            : Error(403, "Forbidden", "An admin role is required."));

        // Sign-in
        api.MapPost("authenticate", (Credentials body) =>
        {
            var user = store.Users.FirstOrDefault(x => string.Equals(x.Email, body.Email, StringComparison.OrdinalIgnoreCase));
            if (user?.Password is null || user.Password != body.Password)
                return Error(400, "Credentials", "The e-mail address or password is wrong.");
            if (user.AccountLocked)
                return Error(400, "AccountLocked", "The account is locked.");
            return Results.Json(new ValidationToken { AccessToken = IssueToken(user, jwt) });
        });

        api.MapGet("pricing", () => Page(store.Plans.Where(x => x.IsPublic).Select(x => new PricingDTO
        {
            Id = x.Id!.Value, Name = x.Name, Description = x.Description, IsRecommended = x.IsRecommended,
            MonthlyPrice = x.MonthlyPrice, MonthlyCurrency = x.MonthlyCurrency, YearlyPrice = x.YearlyPrice, YearlyCurrency = x.YearlyCurrency
        }), "1"));

        // Plans and their features
        admin.MapGet("plans", (string? page, string? filter) =>
            Page(store.Plans.Where(x => Matches(filter, x.Name, x.Description)), page));
        admin.MapGet("plans/{id:guid}", (Guid id) => Found(store.Plan(id)));
        admin.MapPost("plans", (PlanDTO body) => SavePlan(store, body, null));
        admin.MapPatch("plans/{id:guid}", (Guid id, PlanDTO body) => store.Plan(id) is { } plan ? SavePlan(store, body, plan) : NotFound());
        admin.MapGet("plans/get-features/{id:guid}", (Guid id) => store.Features.TryGetValue(id, out var features) ? Results.Json(features) : NotFound());
        admin.MapPost("plans/manage-features/{id:guid}", (Guid id, List<FeatureType> features) =>
        {
            if (store.Plan(id) is null) return NotFound();
            lock (store) store.Features[id] = features.Distinct().ToList();
            return Results.Json(true);
        });

        // Users
        admin.MapGet("users", (string? page, string? filter) =>
            Page(store.Users.Where(x => Matches(filter, x.FirstName, x.LastName, x.Email)).Select(ToUserBody), page));
        admin.MapGet("users/{id:guid}", (Guid id) => Found(store.User(id) is { } user ? ToUserBody(user) : null));
        admin.MapPost("users", (UserBody body) => SaveUser(store, body, new StandInUser(), isNew: true));
        admin.MapPatch("users/{id:guid}", (Guid id, UserBody body) => store.User(id) is { } user ? SaveUser(store, body, user, isNew: false) : NotFound());
        admin.MapPost("users/resend-activation-email", ([FromBody] Guid userId) =>
        {
            if (store.User(userId) is not { } user) return NotFound();
            log.LogInformation("Activation e-mail sent to {Email}", user.Email);
            return Results.Json(true);
        });
        admin.MapGet("userroles", () => RoleType.ToArray().Select(x => x.Key));

        // Tenants
        admin.MapGet("tenants", (string? page, string? filter) =>
            Page(store.Tenants.Select(x => ToTenantDto(store, x)).Where(x => Matches(filter, x.Name, x.Admin?.FirstName, x.Admin?.LastName, x.Admin?.Email)), page));
        admin.MapGet("tenants/{id:guid}", (Guid id) => Found(store.Tenants.FirstOrDefault(x => x.Id == id) is { } tenant ? ToTenantDto(store, tenant) : null));
        admin.MapPatch("tenants/{id:guid}", (Guid id, TenantDTO body) =>
        {
            var tenant = store.Tenants.FirstOrDefault(x => x.Id == id);
            if (tenant is null || store.User(tenant.AdminId) is not { } user) return NotFound();
            var errors = UserErrors(store, body.Admin?.FirstName, body.Admin?.LastName, body.Admin?.Email, user);
            if (errors.Count > 0) return Errors(errors);
            lock (store)
            {
                tenant.Name = string.IsNullOrWhiteSpace(body.Name) ? tenant.Name : body.Name;
                (user.FirstName, user.LastName, user.Email) = (body.Admin!.FirstName, body.Admin.LastName, body.Admin.Email);
            }
            return Results.Json(ToTenantDto(store, tenant));
        });
        admin.MapPost("signup", (UserSignupDTO body) =>
        {
            var errors = UserErrors(store, body.User.FirstName, body.User.LastName, body.User.Email, null);
            if (body.PlanId is not null && store.Plan(body.PlanId) is null) errors.Add(("PlanId", "The plan does not exist."));
            if (errors.Count > 0) return Errors(errors);
            var user = AddTenant(store, body.User.FirstName, body.User.LastName, body.User.Email, body.Password.Password, body.OrganisationName, body.PlanId);
            user.AccountLocked = body.User.AccountLocked;
            return Results.Json(ToTenantDto(store, store.TenantOf(user)!));
        });

        // Public sign-up: the account, its OTP, its plan and its payment
        api.MapPost("signup/subscribe", (SignUpViewModel body) =>
        {
            // No plan chosen yet comes as an empty id.
            var planId = body.PlanId == Guid.Empty ? null : body.PlanId;
            var errors = UserErrors(store, body.FirstName, body.LastName, body.Email, null);
            if (string.IsNullOrWhiteSpace(body.Password)) errors.Add(("Password", "The password is required."));
            if (planId is not null && store.Plan(planId) is null) errors.Add(("PlanId", "The plan does not exist."));
            if (errors.Count > 0) return Errors(errors);
            var user = AddTenant(store, body.FirstName!, body.LastName!, body.Email!, body.Password, body.OrganisationName, planId);
            user.Roles.Add(RoleType.Subscriber);
            user.Otp = RandomNumberGenerator.GetInt32(0, 1_000_000).ToString("D6");
            log.LogInformation("OTP for {Email}: {Otp}", user.Email, user.Otp);
            return Results.Json(new ValidationToken { AccessToken = IssueToken(user, jwt) });
        });
        signedIn.MapPost("signup/confirm/{otp}", (string otp, HttpContext context) =>
        {
            var user = Caller(context)!;
            if (user.Otp is null || user.Otp != otp) return Results.Json(AccoutActivationStatus.Failed);
            lock (store) (user.EmailVerified, user.Otp) = (true, null);
            return Results.Json(AccoutActivationStatus.Success);
        });
        signedIn.MapPost("signup/subscribe/{planId:guid}/{cycle}", (Guid planId, BillingCycle cycle, HttpContext context) =>
        {
            var tenant = store.TenantOf(Caller(context)!);
            if (tenant is null || store.Plan(planId) is not { } plan) return NotFound();
            var invoice = new InvoiceResponse
            {
                Id = Guid.NewGuid(), PlanName = plan.Name, BillingCycle = cycle, CreatedOn = DateTime.UtcNow,
                Amount = cycle == BillingCycle.Annually ? plan.YearlyPrice : plan.MonthlyPrice,
                Currency = cycle == BillingCycle.Annually ? plan.YearlyCurrency : plan.MonthlyCurrency
            };
            lock (store)
            {
                (tenant.PlanId, tenant.BillingCycle, tenant.SubscribedOn) = (planId, cycle, DateTime.UtcNow);
                store.Invoices.Add(new StandInInvoice { TenantId = tenant.Id, Invoice = invoice });
            }
            return Results.Json(new PaymentSessionRequest { InvoiceId = invoice.Id, PlanId = planId, BillingCycle = cycle, Amount = invoice.Amount, Currency = invoice.Currency });
        });
        signedIn.MapPost("signup/subscribe/payment-summary/{sessionId:guid}", (Guid sessionId, HttpContext context) =>
        {
            var tenant = store.TenantOf(Caller(context)!);
            var invoice = store.PaymentSessions.TryGetValue(sessionId, out var invoiceId)
                ? store.Invoices.FirstOrDefault(x => x.Invoice.Id == invoiceId && x.TenantId == tenant?.Id)?.Invoice : null;
            if (invoice is null) return NotFound();
            return Results.Json(new PaymentSummaryResponse
            {
                SessionId = sessionId, PlanName = invoice.PlanName, Amount = invoice.Amount, Currency = invoice.Currency,
                BillingCycle = invoice.BillingCycle, IsPaid = invoice.IsPaid
            });
        });

        // Billing stand-in: a session for the caller's latest unpaid invoice, which stays unpaid.
        signedIn.MapPost("stripe/init", (HttpContext context) =>
        {
            var tenant = store.TenantOf(Caller(context)!);
            var invoice = store.Invoices.LastOrDefault(x => x.TenantId == tenant?.Id && !x.Invoice.IsPaid);
            if (invoice is null) return Error(400, "Invoice", "There is no unpaid invoice to pay.");
            var sessionId = Guid.NewGuid();
            lock (store) store.PaymentSessions[sessionId] = invoice.Invoice.Id;
            return Results.Json(new PaymentSessionResponse { SessionId = sessionId, PaymentType = "card", IsPaid = false });
        });

        // The caller's subscription
        signedIn.MapGet("user-subscription", (HttpContext context) =>
        {
            var tenant = store.TenantOf(Caller(context)!);
            if (tenant is null || store.Plan(tenant.PlanId) is not { } plan) return Error(404, "Subscription", "There is no subscription.");
            var annual = tenant.BillingCycle == BillingCycle.Annually;
            var since = tenant.SubscribedOn ?? tenant.CreatedOn;
            return Results.Json(new SubscriptionDTO
            {
                PlanName = plan.Name, PlanDescription = plan.Description, BillingCycle = tenant.BillingCycle,
                SubscriptionFees = annual ? plan.YearlyPrice : plan.MonthlyPrice, Currency = annual ? plan.YearlyCurrency : plan.MonthlyCurrency,
                NextBillingDate = annual ? since.AddYears(1) : since.AddMonths(1)
            });
        });
        signedIn.MapGet("user-subscription/invoices", (string? page, HttpContext context) =>
        {
            var tenant = store.TenantOf(Caller(context)!);
            return Page(store.Invoices.Where(x => x.TenantId == tenant?.Id).Select(x => x.Invoice).OrderByDescending(x => x.CreatedOn), page);
        });

        // Clients
        admin.MapGet("clients", (string? page, string? filter) =>
            Page(store.Clients.Where(x => Matches(filter, x.OrganisationName, x.ContactFirstName, x.ContactLastName, x.ContactEmail)), page));
        admin.MapGet("clients/{id:guid}", (Guid id) => Found(store.Clients.FirstOrDefault(x => x.Id == id)));
        admin.MapPost("clients", (ClientDTO body) => SaveClient(store, body, null));
        admin.MapPatch("clients/{id:guid}", (Guid id, ClientDTO body) =>
            store.Clients.FirstOrDefault(x => x.Id == id) is { } client ? SaveClient(store, body, client) : NotFound());
    }

    private static string IssueToken(StandInUser user, JwtConfig jwt)
    {
        var claims = new List<Claim>
        {
            new(JwtRegisteredClaimNames.Sub, user.Id.ToString()),
            new(JwtRegisteredClaimNames.UniqueName, $"{user.FirstName} {user.LastName}"),
            new(JwtRegisteredClaimNames.Email, user.Email)
        };
        claims.AddRange(user.Roles.Select(x => new Claim("role", x)));
        var credentials = new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwt.Secret)), SecurityAlgorithms.HmacSha256);
        var token = new JwtSecurityToken(jwt.Issuer, jwt.Audience, claims, DateTime.UtcNow, DateTime.UtcNow.AddHours(1), credentials);
        return new JwtSecurityTokenHandler().WriteToken(token);
    }

    private static StandInUser AddTenant(Store store, string firstName, string lastName, string email, string? password, string? organisationName, Guid? planId)
    {
        var user = new StandInUser { FirstName = firstName, LastName = lastName, Email = email, Password = password };
        var tenant = new StandInTenant
        {
            Name = string.IsNullOrWhiteSpace(organisationName) ? $"{firstName} {lastName}" : organisationName,
            PlanId = planId, AdminId = user.Id
        };
        user.TenantId = tenant.Id;
        lock (store)
        {
            store.Users.Add(user);
            store.Tenants.Add(tenant);
        }
        return user;
    }

    private static IResult SavePlan(Store store, PlanDTO body, PlanDTO? plan)
    {
        if (string.IsNullOrWhiteSpace(body.Name)) return Error(400, "Name", "The plan name is required.");
        if (store.Plans.Any(x => x != plan && string.Equals(x.Name, body.Name.Trim(), StringComparison.OrdinalIgnoreCase)))
            return Error(400, "Name", $"A plan named {body.Name} already exists.");
        lock (store)
        {
            if (plan is null)
            {
                plan = new PlanDTO { Id = Guid.NewGuid() };
                store.Plans.Add(plan);
                store.Features[plan.Id.Value] = new();
            }
            (plan.Name, plan.Description, plan.IsRecommended, plan.IsPublic) = (body.Name.Trim(), body.Description, body.IsRecommended, body.IsPublic);
            (plan.MonthlyPrice, plan.MonthlyCurrency, plan.YearlyPrice, plan.YearlyCurrency) = (body.MonthlyPrice, body.MonthlyCurrency, body.YearlyPrice, body.YearlyCurrency);
        }
        return Results.Json(plan);
    }

    private static IResult SaveUser(Store store, UserBody body, StandInUser user, bool isNew)
    {
        var errors = UserErrors(store, body.FirstName, body.LastName, body.Email, isNew ? null : user);
        if (errors.Count > 0) return Errors(errors);
        lock (store)
        {
            (user.FirstName, user.LastName, user.Email) = (body.FirstName!, body.LastName!, body.Email!);
            (user.AccountLocked, user.Roles) = (body.AccountLocked, body.Roles?.Where(x => RoleType.ToArray().Any(r => r.Key == x)).ToList() ?? new());
            if (isNew) store.Users.Add(user);
        }
        return Results.Json(ToUserBody(user));
    }

    private static IResult SaveClient(Store store, ClientDTO body, ClientDTO? client)
    {
        if (string.IsNullOrWhiteSpace(body.OrganisationName)) return Error(400, "OrganisationName", "The organisation name is required.");
        lock (store)
        {
            if (client is null)
            {
                client = new ClientDTO { Id = Guid.NewGuid() };
                store.Clients.Add(client);
            }
            (client.OrganisationName, client.OrganisationType, client.ParentOrganisationAdminId) = (body.OrganisationName, body.OrganisationType, body.ParentOrganisationAdminId);
            (client.ContactFirstName, client.ContactLastName, client.ContactEmail) = (body.ContactFirstName, body.ContactLastName, body.ContactEmail);
        }
        return Results.Json(client);
    }

    /// <summary>
    /// A user's names and e-mail are required, and the e-mail belongs to one user only.
    /// </summary>
    private static List<(string Code, string Description)> UserErrors(Store store, string? firstName, string? lastName, string? email, StandInUser? self)
    {
        var errors = new List<(string, string)>();
        if (string.IsNullOrWhiteSpace(firstName)) errors.Add(("FirstName", "The first name is required."));
        if (string.IsNullOrWhiteSpace(lastName)) errors.Add(("LastName", "The last name is required."));
        if (string.IsNullOrWhiteSpace(email)) errors.Add(("Email", "The e-mail address is required."));
        else if (store.Users.Any(x => x != self && string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase)))
            errors.Add(("Email", $"{email} is already in use."));
        return errors;
    }

    private static UserBody ToUserBody(StandInUser x) => new(x.Id, x.FirstName, x.LastName, x.Email, x.AccountLocked, x.EmailVerified, x.Roles);

    private static TenantDTO ToTenantDto(Store store, StandInTenant tenant)
    {
        var plan = store.Plan(tenant.PlanId);
        var admin = store.User(tenant.AdminId);
        var annual = tenant.BillingCycle == BillingCycle.Annually;
        return new TenantDTO
        {
            Id = tenant.Id, Name = tenant.Name, PlanName = plan?.Name ?? "", CreatedOn = tenant.CreatedOn,
            SubscriptionFees = plan is null ? 0 : annual ? plan.YearlyPrice : plan.MonthlyPrice,
            Currency = plan is null ? "" : annual ? plan.YearlyCurrency : plan.MonthlyCurrency,
            Admin = admin is null ? null : new UserDTO
            {
                FirstName = admin.FirstName, LastName = admin.LastName, Email = admin.Email, EmailVerified = admin.EmailVerified, AccountLocked = admin.AccountLocked
            }
        };
    }

    private static bool Matches(string? filter, params string?[] fields)
        => string.IsNullOrWhiteSpace(filter) || fields.Any(x => x?.Contains(filter.Trim(), StringComparison.OrdinalIgnoreCase) == true);

    private static IResult Page<T>(IEnumerable<T> items, string? page)
    {
        var all = items.ToList();
        var number = int.TryParse(page, out var value) && value > 0 ? value : 1;
        return Results.Json(new PaginatedList<T>
        {
            Items = all.Skip((number - 1) * PageSize).Take(PageSize).ToList(),
            PageNumber = number,
            TotalCount = all.Count,
            TotalPages = (all.Count + PageSize - 1) / PageSize
        });
    }

    private static IResult Found<T>(T? item) => item is null ? NotFound() : Results.Json(item);

    private static IResult NotFound() => Error(404, "NotFound", "No such item.");

    private static IResult Error(int status, string code, string description) => Errors(new() { (code, description) }, status);

    private static IResult Errors(List<(string Code, string Description)> errors, int status = 400)
        => Results.Json(new { errors = errors.Select(x => new { code = x.Code, description = x.Description }) }, statusCode: status);
}
