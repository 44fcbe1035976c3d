namespace LANBERO.Shared.DTOs.Users;

public class UserDTO
{
    public string FirstName { get; set; } = "";
    public string LastName { get; set; } = "";
    public string Email { get; set; } = "";
    public bool EmailVerified { get; set; }
    public bool AccountLocked { get; set; }
}
