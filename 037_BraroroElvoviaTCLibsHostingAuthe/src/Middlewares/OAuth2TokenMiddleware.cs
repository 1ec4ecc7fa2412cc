using Microsoft.AspNetCore.Http;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models;
using System;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Middlewares
{
    /// <summary>
    /// Middleware to validate JWT with auth2 token. For each request with a valid token response with token in header.
    /// </summary>
    public class OAuth2TokenMiddleware : ITokenMiddleware
    {
        private readonly RequestDelegate next;
        private readonly IJwtConfig config;
        private readonly IRestClient restClient;

        /// <summary>
        /// Intialize a new middleware based on OWIN infrastructure to auth user by OAuth2.
        /// </summary>
        public OAuth2TokenMiddleware(RequestDelegate next, IJwtConfig config, IRestClient restClient)
        {
            this.next = next?? throw new ArgumentNullException(nameof(next));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        /// <summary>
        /// When overridden, performs the authentication of the request.
        /// </summary>
        /// <returns>A System.Threading.Tasks.Task that represents the completion of the authentication operation.</returns>
        public async Task Invoke(HttpContext context)
        {
            // Headers can no longer change once the response starts, so the token is written in
            // OnStarting. That runs after downstream handlers have set HttpContext.User.
            context.Response.OnStarting(() =>
            {
                ClaimsIdentity identity = context.User.Identity as ClaimsIdentity;

                if (identity.IsAuthenticated)
                {
                    // Add fails if JWT-Token is already present in the headers.
                    context.Response.Headers.Add("JWT-Token", CreateTokenForIdentity(identity));
                }
                return Task.CompletedTask;
            });

            await next(context);
        }
        /// <summary>
        /// Each response for an authenticated identity carries a fresh token expiring ExpiresIn
        /// minutes from now, so every request moves the expiry forward. For example, with ExpiresIn
        /// 30 the token lasts 30 minutes after this response, and with 0 it is already expired when
        /// issued. It is signed with HMAC-SHA256 keyed by the UTF-8 bytes of ClientSecret.
        /// </summary>
        private Microsoft.Extensions.Primitives.StringValues CreateTokenForIdentity(ClaimsIdentity identity)
        {
            var jwtSecurityHandler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            return jwtSecurityHandler.WriteToken(new System.IdentityModel.Tokens.Jwt.JwtSecurityToken(config.Authority,
                                                   config.ClientID, identity.Claims,
                                                   null, DateTime.UtcNow.AddMinutes(config.ExpiresIn),
                                                   new Microsoft.IdentityModel.Tokens.SigningCredentials(
                                                       new Microsoft.IdentityModel.Tokens.SymmetricSecurityKey(
                                                                Encoding.UTF8.GetBytes(config.ClientSecret)),
                                                            Microsoft.IdentityModel.Tokens.SecurityAlgorithms.HmacSha256)));
        }
    }
}
