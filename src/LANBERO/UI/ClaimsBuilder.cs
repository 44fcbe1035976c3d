/*
 * Turns a JWT into sign-in data. AddClaims decodes the token and rejects it while its nbf time is
 * still ahead. GetAuthProperties builds authentication properties that expire at the token's exp
 * time and carry the raw token.
 */
using JWTTokenHelper;
using Microsoft.AspNetCore.Authentication;
using Shared;
using System.Security.Claims;

namespace LANBERO.UI
{
    public static class ClaimsBuilder
    {        
        public static AuthenticationProperties GetAuthProperties(ClaimsPrincipal claimsPrincipal, bool isPersistent, string token)
        {
            //to convert seconds to epoch time, must follow - https://www.epochconverter.com/
            var expiresOn = claimsPrincipal.Identity.GetValue("exp");

            long epochValue;
            // If exp is missing or not numeric, epochValue stays 0, so the expiry is the Unix
            // epoch (1970), already past.
            long.TryParse(expiresOn, out epochValue);
            var isValidTill = DateTimeOffset.FromUnixTimeSeconds(epochValue);

            var authProperties = new AuthenticationProperties
            {
                ExpiresUtc = isValidTill,
                IsPersistent = isPersistent,
                IssuedUtc = DateTimeOffset.UtcNow,
                AllowRefresh = true
            };
            // Kept under "access_token" so later code can read the raw JWT back, for example with
            // GetTokenValue.
            authProperties.StoreTokens(new List<AuthenticationToken>
            {
                new AuthenticationToken
                {
                    Name = "access_token",
                    Value = token
                }
            });            
            return authProperties;
        }

        public static ClaimsPrincipal? AddClaims(string token, bool isPersistent, JwtConfig jwtConfig)
        {
            var claimsPrincipal = JwtTokenUtility.DecodeToken(new TokenDecodeContext { Config = jwtConfig, Token = token });
            if (claimsPrincipal == null)
            {
                return null;
            }

            var validToEpoch = claimsPrincipal.Identity.GetValue("nbf");
            var validFromEpoch = claimsPrincipal.Identity.GetValue("iat");

            var validTill = DateTimeOffset.UtcNow.LocalDateTime;
            var validFrom = DateTimeOffset.UtcNow.LocalDateTime;

            long epochValidFrom;
            long epochValidTo;

            long.TryParse(validFromEpoch, out epochValidFrom);
            long.TryParse(validToEpoch, out epochValidTo);

            validFrom = DateTimeOffset.FromUnixTimeSeconds(epochValidFrom).LocalDateTime;
            var validToUtc = DateTimeOffset.FromUnixTimeSeconds(epochValidTo).LocalDateTime;

            // Gives the seconds from now until nbf. With nbf 60 s ahead this is 60, so the token
            // is refused. A past or unparseable nbf (0 means 1970) gives a negative value, and the
            // principal is returned.
            var totalExpirySeconds = validToUtc.Subtract(validTill).TotalSeconds;

            if (totalExpirySeconds > 0)
            {
                return null;
            }

            return claimsPrincipal;
        }
    }
}
