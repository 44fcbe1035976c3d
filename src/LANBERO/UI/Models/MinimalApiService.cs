namespace LANBERO.UI.Models;

/// <summary>
/// Base of the services that map their own minimal API endpoints in a static, non-public
/// RegisterApi(WebApplication) method.
/// </summary>
public abstract class MinimalApiService
{
}
