/*
 * Holds user details for display and editing: length-checked names and email, lock and
 * verification flags, and role names.
 */
using System.ComponentModel.DataAnnotations;

namespace LANBERO.UI.ViewModels.Users;

public class UserViewModel
{
    public Guid? Id { get; set; }
    [StringLength(150, MinimumLength = 2)]
    public required string FirstName { get; set; }
    [StringLength(150, MinimumLength = 2)]
    public required string LastName { get; set; }
    /// <summary>
    /// Email is checked only for length, 4 to 150 characters.
    /// </summary>
    [StringLength(150, MinimumLength = 4)]
    public required string Email { get; set; }
    public bool AccountLocked { get; set; }
    public bool EmailVerified { get; set; }
    public IEnumerable<string>? Roles { get; set; }
}
