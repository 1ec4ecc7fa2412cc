/*
 * Small claim helpers for the login managers and token middleware. The adders return the same
 * identity so calls can be chained. The lookup returns the first value of a claim type, or null.
 * The expiration logic reads ClaimTypes.Expiration as Unix seconds and turns it into the expiry
 * used for issued tokens.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication
{
    internal static class ClaimsExtensions
    {
        /// <summary>
        /// Returns the identity it was given so OAuth2Login can chain several claims in one
        /// expression.
        /// </summary>
        internal static ClaimsIdentity AddClaim(this ClaimsIdentity identity, string type, string value)
        {
            identity.AddClaim(new Claim(type, value));
            return identity;
        }

        internal static ClaimsIdentity AddRoles(this ClaimsIdentity identity, IEnumerable<string> values)
        {
            // Adds one Role claim per value, in order, keeping duplicates.
            foreach (var value in values)
            {
                identity.AddClaim(new Claim(ClaimTypes.Role, value));
            }

            return identity;
        }

        internal static string GetClaimValue(this IEnumerable<Claim> claims, string type)
        {
            // Only the first claim of the type counts; when none matches, FirstOrDefault gives
            // null and so does the result.
            return claims.FirstOrDefault(x => x.Type == type)?.Value;
        }

        /// <summary>
        /// Returns the expiration date of the token (moved forward by minutesToAdd when already past),
        /// and if expiration claim is not present returns new expires time (now+minutesToAdd)
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="minutesToAdd"></param>
        /// <returns></returns>
        internal static DateTime GetTokenExpiration(this ClaimsIdentity identity, int minutesToAdd)
        {
            var exp = identity.GetExpiration();
            if (exp.HasValue)
            {
                // Example: exp 10:00, now 10:05, minutesToAdd 30 gives 10:30. An exp equal to now
                // is not past and is returned unchanged.
                if (!(exp < Clock.Now))
                {
                    return exp.Value;
                }
                return exp.Value.AddMinutes(minutesToAdd);
            }
            // With no parseable expiration claim, the expiry is now plus minutesToAdd.
            return Clock.Now.AddMinutes(minutesToAdd);
        }

        internal static DateTime? GetExpiration(this ClaimsIdentity identity)
        {
            string exp = identity.Claims.GetClaimValue(ClaimTypes.Expiration);
            // An empty or non-numeric value gives null, so GetTokenExpiration falls back to the
            // clock.
            if (string.IsNullOrWhiteSpace(exp) || !long.TryParse(exp, out long iat))
            {
                return null;
            }
            return iat.UnixTimeToDateTime();
        }
    }
}
