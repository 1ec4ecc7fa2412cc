/*
 * Logs a user in against an OAuth2 token endpoint with the password grant, sending the configured
 * client ID and secret with the user's name and password. The registered IJwtParser takes the
 * response body, picks out the access token and reads the roles from it. The returned identity
 * carries the user name, the token's exp value as its expiration, and one role claim per role.
 * Failures throw ArgumentException.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models;
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics
{
    public class OAuth2Login : ILoginManager
    {
        private readonly IRestClient restClient;
        private readonly IJwtParser parser;
        private readonly ILoginConfig config;

        public OAuth2Login(
            IRestClient restClient,
            IJwtParser parser,
            ILoginConfig config
            )
        {
            this.restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.parser = parser ?? throw new ArgumentNullException(nameof(parser));
        }

        public ClaimsIdentity Login(LoginModel info)
        {
            restClient.Switch(config);
            var request = restClient.CreateRequest(config.EndPoint, RestMethod.Post)
                .AddHeader("Cache-Control", "no-cache")
                .AddContent(new Dictionary<string, string>
                {
                    { "grant_type", "password" },
                    { "username", info.Username },
                    { "password", info.Password },
                    { "client_id", config.ClientID },
                    { "client_secret", config.ClientSecret }
                });

            var response = restClient.SendRequest(request);
            if (!response.IsSuccessStatusCode)
            {
                // A non-success reply puts its status and body into the exception message.
                throw new ArgumentException($"{response.StatusCode}: {response.Content}");
            }

            var token = parser.ParseToken(response.Content.ReadAsString());
            if (token == null)
            {
                throw new ArgumentException("Invalid Token");
            }

            // The exp claim is copied verbatim as Unix seconds, so GetExpiration can parse it back
            // when TokenMiddleware issues its own token.
            var exp = token.GetClaimValue("exp");
            return new ClaimsIdentity("Bearer")
                    .AddClaim(ClaimTypes.Name, info.Username)
                    .AddClaim(ClaimTypes.Expiration, exp)
                    .AddRoles(parser.ParseRole(token));
        }
    }
}
