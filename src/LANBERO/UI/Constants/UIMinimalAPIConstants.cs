/*
 * Routes of minimal API endpoints; each starts with a slash, so it resolves from the host root
 * rather than relative to a base path.
 */
namespace LANBERO.UI.Constants;

public class UIMinimalAPIConstants {

	public const string ACTIVATION_EMAIL_URL = "/api/resend-activation";

	public const string USER_ROLES_URL = "/api/user-role-autocomplete";

	public const string CREATE_PAYMENT_SESSION = "/api/create-payment-session";

	public const string USER_REGISTRATION = "/api/user-registration";

	public const string PLAN_SERVICE_URL = "/api/plan-service";
}
