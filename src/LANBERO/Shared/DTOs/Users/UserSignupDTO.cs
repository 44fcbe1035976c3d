namespace LANBERO.Shared.DTOs.Users;

/// <summary>
/// A new tenant with its admin user.
/// </summary>
public class UserSignupDTO
{
    public UserDTO User { get; set; } = new();
    public bool UseSMS { get; set; }
    public PasswordDTO Password { get; set; } = new();
    public string? OrganisationName { get; set; }
    public Guid? PlanId { get; set; }
}

public class PasswordDTO
{
    public string Password { get; set; } = "";
}
