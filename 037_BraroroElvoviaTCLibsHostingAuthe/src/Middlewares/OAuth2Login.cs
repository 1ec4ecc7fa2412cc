/*
 * Authenticates a user against an external OAuth2 token endpoint with the resource-owner password
 * grant and turns the returned access token into a local claims identity. The constructor points
 * the shared rest client at the JWT configuration, and Login then posts the credential form to
 * EndPoint. The injected parser reads the JWT and its roles from the response, and the result is
 * an identity holding the name, the expiration and those roles.
 */
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models;
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Middlewares
{
    public class OAuth2Login : ILoginManager
    {
        private readonly IJsonSerializer serializer;
        private readonly IRestClient restClient;
        private readonly IJwtParser parser;
        private readonly IJwtConfig config;

        public OAuth2Login(IJsonSerializer serializer
                               , IRestClient restClient
                               , IJwtParser parser
                               , IJwtConfig config)
        {
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this.restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.parser = parser ?? throw new ArgumentNullException(nameof(parser));

            // Reconfigures the injected client in place; Login relies on it still targeting this
            // configuration when it builds requests.
            restClient.Switch(config);
        }



        public ClaimsIdentity Login(LoginModel info)
        {
            var request = restClient.CreateRequest(config.EndPoint, RestMethod.POST)
                .AddHeader("Cache-Control", "no-cache")
                .AddContent(new Dictionary<string, string>
                {
                    { "grant_type", "password" },
                    { "username", info.Username },
                    { "password", info.Password },
                    { "client_id", config.ClientID },
                    { "client_secret", config.ClientSecret },
                });

            var response = restClient.SendRequest(request);
            if (!response.IsSuccessStatusCode)
            {
                // A non-success status is surfaced as an ArgumentException carrying the status
                // code and the response content.
                throw new ArgumentException($"{response.StatusCode}: {response.Content}");
            }

            var token = parser.ParseToken(response.Content.ReadAsString());
            // Null means the body had no access_token or the JWT held no claims, as both parser
            // implementations return.
            if (token == null)
            {
                throw new ArgumentException("Invalid Token");
            }

            // The raw exp claim of the external token is copied unchanged into the local
            // Expiration claim.
            var expires = token.GetClaimValue("exp");

            return new ClaimsIdentity("Bearer")
                    .AddClaim(ClaimTypes.Name, info.Username)
                    .AddClaim(ClaimTypes.Expiration, expires)
                    .AddRoles(parser.ParseRole(token));
        }
    }
}
