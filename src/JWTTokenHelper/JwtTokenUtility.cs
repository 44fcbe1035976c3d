using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.IdentityModel.Tokens;

namespace JWTTokenHelper;

public static class JwtTokenUtility
{
    /// <summary>
    /// The token's claims when its signature, issuer, audience and lifetime check out against the
    /// config; null otherwise.
    /// </summary>
    public static ClaimsPrincipal? DecodeToken(TokenDecodeContext context)
    {
        var parameters = new TokenValidationParameters
        {
            IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(context.Config.Secret)),
            ValidateIssuerSigningKey = true,
            ValidIssuer = context.Config.Issuer,
            ValidateIssuer = !string.IsNullOrEmpty(context.Config.Issuer),
            ValidAudience = context.Config.Audience,
            ValidateAudience = !string.IsNullOrEmpty(context.Config.Audience),
            ValidateLifetime = true,
            ClockSkew = TimeSpan.Zero
        };

        try
        {
            return new JwtSecurityTokenHandler().ValidateToken(context.Token, parameters, out _);
        }
        catch (Exception e) when (e is SecurityTokenException or ArgumentException)
        {
            return null;
        }
    }
}
