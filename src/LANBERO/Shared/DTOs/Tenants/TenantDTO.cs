using LANBERO.Shared.DTOs.Users;

namespace LANBERO.Shared.DTOs.Tenants;

public class TenantDTO
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = "";
    public string PlanName { get; set; } = "";
    public decimal SubscriptionFees { get; set; }
    public string Currency { get; set; } = "";
    public DateTime CreatedOn { get; set; }
    public UserDTO? Admin { get; set; }
}
