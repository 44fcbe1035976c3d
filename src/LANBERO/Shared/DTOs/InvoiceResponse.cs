using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs;

public class InvoiceResponse
{
    public Guid Id { get; set; }
    public string PlanName { get; set; } = "";
    public decimal Amount { get; set; }
    public string Currency { get; set; } = "";
    public BillingCycle BillingCycle { get; set; }
    public DateTime CreatedOn { get; set; }
    public bool IsPaid { get; set; }
}
