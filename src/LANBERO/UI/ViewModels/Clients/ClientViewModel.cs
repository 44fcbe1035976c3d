/*
 * Holds client organisation and contact form fields, validated by length, and maps both ways to
 * ClientDTO by matching property names.
 */
using AutoMapper;
using System.ComponentModel.DataAnnotations;
using LANBERO.Shared.DTOs.Clients;
using LANBERO.Shared.DTOs.Tenants;
using LANBERO.Shared.DTOs.Users;
using LANBERO.Shared.Enums;

namespace LANBERO.UI.ViewModels.Clients;
public class ClientViewModel
{
    public Guid? Id { get; set; }
    public OrganisationTypeId OrganisationType { get; set;  }
    /// <summary>
    /// This is non-nullable, so it is Guid.Empty unless set.
    /// </summary>
    public Guid ParentOrganisationAdminId { get; set; }
    [StringLength(150, MinimumLength = 2)]
    public required string OrganisationName { get; set; }
    [StringLength(150, MinimumLength = 2)]
    public required string ContactFirstName { get; set; }
    [StringLength(150, MinimumLength = 2)]
    public required string ContactLastName { get; set; }
    /// <summary>
    /// Email is checked only for length, 4 to 150 characters.
    /// </summary>
    [StringLength(150, MinimumLength = 4)]
    public required string ContactEmail { get; set; }

    public class Mapping : Profile
    {
        public Mapping()
        {
            CreateMap<ClientViewModel, ClientDTO>()
                .ReverseMap();
        }
    }
}
