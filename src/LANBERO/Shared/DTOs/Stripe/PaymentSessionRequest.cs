using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs.Stripe;

/// <summary>
/// The payment that a plan and billing cycle call for.
/// </summary>
public class PaymentSessionRequest
{
    public Guid InvoiceId { get; set; }
    public Guid PlanId { get; set; }
    public BillingCycle BillingCycle { get; set; }
    public decimal Amount { get; set; }
    public string Currency { get; set; } = "";
}
