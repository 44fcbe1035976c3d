/*
 * String constants for calling the portal API: a client name, a base path, and the paths of each
 * resource.
 */
namespace LANBERO.UI.Constants;

public static class ApiEndPointsConstants
{
    public const string CLIENT_NAME = "PortalApi";
    public const string CLIENT_BASE_ADDRESS = "api/v1";

    /// <summary>
    /// Each resource path below spells out the full "api/v1" prefix that CLIENT_BASE_ADDRESS also
    /// holds.
    /// </summary>
    public const string PLANS_URL = "api/v1/plans";
    public const string PRICING_URL = "api/v1/pricing";
    public const string USERS_URL = "api/v1/users";
    public const string USER_ROLES_URL = "api/v1/userroles";
    public const string STRIPE_URL = "api/v1/stripe";
    public const string USER_SUBSCRIPTION_URL = "api/v1/user-subscription";
}
