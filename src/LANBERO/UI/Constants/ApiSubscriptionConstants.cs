/*
 * Relative API route for subscription endpoints, resolved against the client's base address.
 */
namespace LANBERO.UI.Constants;

public class ApiSubscriptionConstants
{
	public const string SUBSCRIBERS_URL = "api/v1/subscription";
}
