/*
 * Name of the HttpClient used for the UI's API calls, plus a base path constant.
 */
namespace LANBERO.UI.Constants;

public class ApiClientConstants
{
	public const string CLIENT_NAME = "PortalApi";

	public const string CLIENT_BASE_ADDRESS = "api/v1";
}
