namespace LANBERO.Shared.DTOs;

/// <summary>
/// A public plan as the pricing page shows it.
/// </summary>
public class PricingDTO
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string Description { get; set; } = "";
    public bool IsRecommended { get; set; }
    public decimal MonthlyPrice { get; set; }
    public string MonthlyCurrency { get; set; } = "";
    public decimal YearlyPrice { get; set; }
    public string YearlyCurrency { get; set; } = "";
}
