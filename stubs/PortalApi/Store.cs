// Stand-in for the portal's back-end REST API ("PortalApi"): the in-memory data it serves.
using LANBERO.Shared.DTOs;
using LANBERO.Shared.DTOs.Clients;
using LANBERO.Shared.DTOs.Plans;
using LANBERO.Shared.Enums;
using LANBERO.Shared.Types;

namespace PortalApiStandIn;

public class StandInUser
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string FirstName { get; set; } = "";
    public string LastName { get; set; } = "";
    public string Email { get; set; } = "";
    public string? Password { get; set; }
    public List<string> Roles { get; set; } = new();
    public bool EmailVerified { get; set; }
    public bool AccountLocked { get; set; }
    public Guid? TenantId { get; set; }
    public string? Otp { get; set; }
}

public class StandInTenant
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string Name { get; set; } = "";
    public Guid? PlanId { get; set; }
    public BillingCycle BillingCycle { get; set; }
    public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
    public DateTime? SubscribedOn { get; set; }
    public Guid AdminId { get; set; }
}

public class StandInInvoice
{
    public Guid TenantId { get; set; }
    public InvoiceResponse Invoice { get; set; } = new();
}

public class Store
{
    public List<StandInUser> Users { get; } = new();
    public List<StandInTenant> Tenants { get; } = new();
    public List<PlanDTO> Plans { get; } = new();
    public Dictionary<Guid, List<FeatureType>> Features { get; } = new();
    public List<ClientDTO> Clients { get; } = new();
    public List<StandInInvoice> Invoices { get; } = new();
    public Dictionary<Guid, Guid> PaymentSessions { get; } = new();

    public Store(IConfiguration configuration)
    {
        var admin = configuration.GetSection("SuperAdmin").Get<StandInUser>() ?? new StandInUser();
        admin.Roles = new() { RoleType.SuperAdmin };
        admin.EmailVerified = true;
        Users.Add(admin);

        AddPlan("Starter", "For one person getting started.", false, 9.99m, 99m, "USD");
        AddPlan("Team", "For teams that work together.", true, 29m, 290m, "GBP");
        AddPlan("Enterprise", "For large organisations, by agreement.", false, 99m, 990m, "USD", isPublic: false);
    }

    private void AddPlan(string name, string description, bool recommended, decimal monthly, decimal yearly, string currency, bool isPublic = true)
    {
        var plan = new PlanDTO
        {
            Id = Guid.NewGuid(), Name = name, Description = description, IsRecommended = recommended, IsPublic = isPublic,
            MonthlyPrice = monthly, MonthlyCurrency = currency, YearlyPrice = yearly, YearlyCurrency = currency
        };
        Plans.Add(plan);
        Features[plan.Id!.Value] = new() { FeatureType.Dashboard };
    }

    public PlanDTO? Plan(Guid? id) => Plans.FirstOrDefault(x => x.Id == id);

    public StandInUser? User(Guid? id) => Users.FirstOrDefault(x => x.Id == id);

    public StandInTenant? TenantOf(StandInUser user) => Tenants.FirstOrDefault(x => x.Id == user.TenantId);
}
