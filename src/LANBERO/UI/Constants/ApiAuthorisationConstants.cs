/*
 * Relative API routes for sign-up, authentication and password, resolved against the HTTP client's
 * base address.
 */
namespace LANBERO.UI.Constants;

public class ApiAuthorisationConstants
{
	public const string SIGNUP_URL = "api/v1/signup";

	public const string AUTHENTICATE_URL = "api/v1/authenticate";

	public const string PASSWORD_URL = "api/v1/password";
}
