namespace JWTTokenHelper;

/// <summary>
/// The settings the API signs its tokens with; the portal checks tokens against the same ones.
/// </summary>
public class JwtConfig
{
    public string Secret { get; set; } = "";
    public string Issuer { get; set; } = "";
    public string Audience { get; set; } = "";
}
