using LANBERO.Shared.Enums;

namespace LANBERO.Shared.DTOs.Clients;

public class ClientDTO
{
    public Guid? Id { get; set; }
    public OrganisationTypeId OrganisationType { get; set; }
    public Guid ParentOrganisationAdminId { get; set; }
    public string OrganisationName { get; set; } = "";
    public string ContactFirstName { get; set; } = "";
    public string ContactLastName { get; set; } = "";
    public string ContactEmail { get; set; } = "";
}
