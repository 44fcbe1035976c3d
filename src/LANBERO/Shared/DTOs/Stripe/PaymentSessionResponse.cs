namespace LANBERO.Shared.DTOs.Stripe;

public class PaymentSessionResponse
{
    public Guid SessionId { get; set; }
    public string PaymentType { get; set; } = "";
    public bool IsPaid { get; set; }
}
