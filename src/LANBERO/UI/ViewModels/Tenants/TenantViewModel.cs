/*
 * Holds tenant form data and defines how it converts to signup and tenant DTOs. Sign-up takes only
 * the admin's name and email from the form and sets the rest to fixed values. The tenant map
 * copies the admin fields and the tenant name, and its reverse turns form edits back into a
 * TenantDTO.
 */
using AutoMapper;
using System.ComponentModel.DataAnnotations;
using LANBERO.Shared.DTOs.Tenants;
using LANBERO.Shared.DTOs.Users;

namespace LANBERO.UI.ViewModels.Tenants;
public class TenantViewModel
{
    public Guid? Id { get; set; }

    [Required(ErrorMessage = "First Name is required.")]
    [StringLength(50, MinimumLength = 2, ErrorMessage = "First Name must be between 2 and 50 characters.")]
    public required string FirstName { get; set; }

    [Required(ErrorMessage = "Last Name is required.")]
    [StringLength(50, MinimumLength = 2, ErrorMessage = "Last Name must be between 2 and 50 characters.")]
    public required string LastName { get; set; }

    [Required(ErrorMessage = "Email is required.")]
    [EmailAddress(ErrorMessage = "Invalid email address.")]
    public required string EmailAddress { get; set; }

    public string? ExternalId { get; set; }

    public string? OrganisationName { get; set; }

    public Guid? PlanId { get; set; }

    public string? Password { get; set; }

    public IEnumerable<string>? Roles { get; set; }

    public bool IsActive { get; set; }

    public string? Description { get; set; }

    public TenantIdentityProviderViewModel? AuthenticationProvider { get; set; }

    public TenantIdentityProviderViewModel? CustomPolicy { get; set; }

    public class Mapping : Profile
    {
        public Mapping()
        {
            // ForPath builds the nested User and Password objects on the destination. The new user
            // starts with AccountLocked true and UseSMS false. The signup password is always a
            // fixed literal, never the view model's Password.
            CreateMap<TenantViewModel, UserSignupDTO>()
                .ForPath(d => d.User.FirstName, y => y.MapFrom(s => s.FirstName))
                .ForPath(d => d.User.LastName, y => y.MapFrom(s => s.LastName))
                .ForPath(d => d.User.Email, y => y.MapFrom(s => s.EmailAddress))
                .ForPath(d => d.User.AccountLocked, y => y.MapFrom(s => true))
                .ForMember(d => d.UseSMS, y => y.MapFrom(s => false))
                .ForPath(d => d.Password.Password, y => y.MapFrom(s => "<DEFAULT_SIGNUP_PASSWORD>"));

            // Admin fields are flattened into FirstName, LastName and EmailAddress, and Name
            // becomes OrganisationName. ReverseMap unflattens these same paths back onto Admin and
            // Name.
            CreateMap<TenantDTO, TenantViewModel>()
                .ForMember(d => d.FirstName, y => y.MapFrom(s => s.Admin.FirstName))
                .ForMember(d => d.LastName, y => y.MapFrom(s => s.Admin.LastName))
                .ForMember(d => d.EmailAddress, y => y.MapFrom(s => s.Admin.Email))
                .ForMember(d => d.OrganisationName, y => y.MapFrom(s => s.Name))
                .ReverseMap();


        }
    }
}
