/*
 * Relative API route for tenant endpoints, resolved against the client's base address.
 */
namespace LANBERO.UI.Constants;

public class ApiTenantConstants
{
	public const string TENANTS_URL = "api/v1/tenants";
}
