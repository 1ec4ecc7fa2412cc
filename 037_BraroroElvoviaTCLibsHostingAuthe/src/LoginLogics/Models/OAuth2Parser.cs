/*
 * Reads a generic OAuth2 token response: takes access_token from the JSON body, decodes it as a
 * JWT, and reads roles from resource_access under the entry named by the configured client ID. The
 * role lookup uses the serializer's Parse in two steps, first to the client entry and then to its
 * roles, and deserializes the result to a list.
 */
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models
{
    public class OAuth2Parser : IJwtParser
    {
        private readonly IJsonSerializer serializer;
        private readonly ILoginConfig config;

        public OAuth2Parser(IJsonSerializer serializer, ILoginConfig config)
        {
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this.config = config ?? throw new ArgumentNullException(nameof(config));

        }

        public JwtSecurityToken ParseToken(string content)
        {
            var resp = serializer.Deserialize<OAuth2TokenResponse>(content);
            if (resp.access_token == null)
            {
                return null;
            }
            var token = new JwtSecurityTokenHandler().ReadJwtToken(resp.access_token);
            return token.Claims.Any() ? token : null;
        }

        public List<string> ParseRole(JwtSecurityToken token)
        {
            try
            {
                var resource = token.GetClaimValue("resource_access");
                if (string.IsNullOrWhiteSpace(resource))
                {
                    return new List<string>();
                }
                // The client entry is read by ClientID, then its roles property from that, each as
                // a string passed on to the next step.
                var clientRes = serializer.Parse<string>(resource, config.ClientID);
                var roles = serializer.Parse<string>(clientRes, "roles");
                return serializer.Deserialize<List<string>>(roles);
            }
            catch (Exception ex)
            {
                Logger.Warn("Error on parsing roles", ex);
                return new List<string>();
            }
        }
    }
}
