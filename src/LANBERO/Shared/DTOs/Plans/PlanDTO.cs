namespace LANBERO.Shared.DTOs.Plans;

public class PlanDTO
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = "";
    public string Description { get; set; } = "";
    public bool IsRecommended { get; set; }
    public bool IsPublic { get; set; }
    public decimal MonthlyPrice { get; set; }
    public string MonthlyCurrency { get; set; } = "";
    public decimal YearlyPrice { get; set; }
    public string YearlyCurrency { get; set; } = "";
}
