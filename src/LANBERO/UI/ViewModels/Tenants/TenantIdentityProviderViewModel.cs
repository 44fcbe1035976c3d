namespace LANBERO.UI.ViewModels.Tenants;

/// <summary>
/// A tenant's sign-in provider or custom policy, as its edit form shows it.
/// </summary>
public class TenantIdentityProviderViewModel
{
    public Guid? Id { get; set; }
    public string? Domain { get; set; }
    public string? ClientId { get; set; }
    public bool IsActive { get; set; }
    public string? ClientSecret { get; set; }
    public string? Scopes { get; set; }
    public string? SignedOutRedirectUri { get; set; }
    public string? RedirectUri { get; set; }
    public string? FederationMetadataUrl { get; set; }
}
