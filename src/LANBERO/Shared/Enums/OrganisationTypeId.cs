namespace LANBERO.Shared.Enums;

public enum OrganisationTypeId
{
    Tenant = 1,
    Client = 2
}
