/*
 * Reads the access_token from a token-endpoint JSON response as a JWT and takes roles from the
 * resource_access claim entry keyed "Hosting.Authentication" through ResourceAccessModel.
 * ReadJwtToken decodes the format only and does not check the signature.
 */
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models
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
            var model = serializer.Deserialize<OAuth2TokenResponse>(content);
            // A body that deserializes to null or lacks access_token yields null rather than an
            // exception.
            if (model?.access_token == null)
            {
                return null;
            }

            var tokenData = new JwtSecurityTokenHandler().ReadJwtToken(model.access_token);
            // A JWT with no claims is treated the same as having no token.
            if (!tokenData.Claims.Any())
            {
                return null;
            }

            return tokenData;
        }

        public List<string> ParseRole(JwtSecurityToken token)
        {
            // Any failure, including malformed claim JSON, is logged as a warning and becomes an
            // empty list, so login proceeds without roles.
            try
            {
                string resourceAccess = token.GetClaimValue("resource_access");

                if (string.IsNullOrWhiteSpace(resourceAccess))
                {
                    return new List<string>();
                }

                var model = serializer.Deserialize<ResourceAccessModel>(resourceAccess);

                return model?.HostingAuth?.Roles ?? new List<string>();

            }
            catch (Exception ex)
            {
                "Error on parsing roles".Warn(ex);
                return new List<string>();
            }
        }
    }
}
