using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs.Tenants;

public class SubscriptionDTO
{
    public string PlanName { get; set; } = "";
    public string PlanDescription { get; set; } = "";
    public decimal SubscriptionFees { get; set; }
    public string Currency { get; set; } = "";
    public BillingCycle BillingCycle { get; set; }
    public DateTime NextBillingDate { get; set; }
}
