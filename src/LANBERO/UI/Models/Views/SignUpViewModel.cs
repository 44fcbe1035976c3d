namespace LANBERO.UI.Models.Views;

public class SignUpViewModel
{
    public Guid? PlanId { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
    public string? Password { get; set; }
    public string? OrganisationName { get; set; }
}
