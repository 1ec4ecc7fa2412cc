/*
 * Reads a Keycloak-style token response: pulls access_token out of the JSON body, decodes it as a
 * JWT, and reads roles from the resource_access claim under the "Hosting.Authentication" entry.
 * OAuth2Login calls ParseToken and then ParseRole on its result.
 */
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models
{
    public class KeycloakParser : IJwtParser
    {
        private readonly IJsonSerializer serializer;

        public KeycloakParser(IJsonSerializer serializer)
        {
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        public JwtSecurityToken ParseToken(string content)
        {
            var resp = serializer.Deserialize<OAuth2TokenResponse>(content);
            if (resp?.access_token == null)
            {
                return null;
            }
            var token = new JwtSecurityTokenHandler().ReadJwtToken(resp.access_token);
            // A token with no claims counts as missing and gives null, so OAuth2Login throws
            // Invalid Token.
            return token.Claims.Any() ? token : null;
        }

        public List<string> ParseRole(JwtSecurityToken token)
        {
            try
            {
                var resource = token.GetClaimValue("resource_access");
                // A missing claim, an absent entry or null roles all give an empty list. A parse
                // error is logged as a warning and also gives an empty list, so login still
                // succeeds without roles.
                return string.IsNullOrWhiteSpace(resource) ? new List<string>() :
                    serializer.Deserialize<ResourceAccessModel>(resource)?.HostingAuth?.Roles ?? new List<string>();
            }
            catch (Exception ex)
            {
                Logger.Warn("Error on parsing roles", ex);
                return new List<string>();
            }
        }
    }
}
