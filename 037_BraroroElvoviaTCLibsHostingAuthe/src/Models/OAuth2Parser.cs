/*
 * Reads tokens the same way as KeycloakParser but finds roles generically. The resource_access
 * claim is indexed by the configured ClientID, then by "roles", and the result is deserialized to
 * a list of strings.
 */
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models
{
    public class OAuth2Parser : IJwtParser
    {
        private readonly IJsonSerializer serializer;
        private readonly IJwtConfig config;

        public OAuth2Parser(IJsonSerializer serializer, IJwtConfig config)
        {
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public JwtSecurityToken ParseToken(string content)
        {
            var model = serializer.Deserialize<OAuth2TokenResponse>(content);
            // A missing body or access_token returns null, which OAuth2Login turns into an
            // "Invalid Token" error.
            if(model?.access_token == null)
            {
                return null;
            }

            var tokenData = new JwtSecurityTokenHandler().ReadJwtToken(model.access_token);
            if (!tokenData.Claims.Any())
            {
                return null;
            }

            return tokenData;
        }

        public List<string> ParseRole(JwtSecurityToken token)
        {
            // Any exception from the lookups or the deserialization is logged and yields an empty
            // list, so the caller still gets an identity without roles.
            try
            {
                var resourceAccess = token.GetClaimValue("resource_access");
                if (string.IsNullOrWhiteSpace(resourceAccess))
                {
                    return new List<string>();
                }

                // Two lookups narrow the claim: first the entry named by ClientID, then its roles
                // member, each passed on as a string to the next step.
                var claims = serializer.Parse<string>(resourceAccess, config.ClientID);
                var roles = serializer.Parse<string>(claims, "roles");

                return serializer.Deserialize<List<string>>(roles);

            }
            catch (Exception ex)
            {
                "Error on parsing roles".Warn(ex);
                return new List<string>();
            }
        }
    }
}
