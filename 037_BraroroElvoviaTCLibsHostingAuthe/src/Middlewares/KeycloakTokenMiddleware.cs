/*
 * For each request, registers a callback that runs just before the response headers are sent,
 * after the rest of the pipeline has run. If HttpContext.User then holds an authenticated
 * ClaimsIdentity, such as the one the login controllers set, the callback writes a new HMAC-SHA256
 * JWT carrying all of that identity's claims into a JWT-Token response header. The issuer is
 * Authority, the audience is ClientID, the signing key is the UTF-8 bytes of ClientSecret, and the
 * expiry comes from the identity's expiration claim.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Middlewares
{
    /// <summary>
    /// Middleware to validate JWT with keycoak token. For each request with a valid token response with token in header.
    /// </summary>
    public class KeycloakTokenMiddleware : ITokenMiddleware
    {
        private readonly RequestDelegate next;
        private readonly IJwtConfig config;
        
        /// <summary>
        /// Intialize a new middleware based on OWIN infrastructure to auth user by OAuth2.
        /// </summary>
        public KeycloakTokenMiddleware(RequestDelegate next, IJwtConfig config)
        {
            this.next = next ?? throw new ArgumentNullException(nameof(next));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// When overridden, performs the authentication of the request.
        /// </summary>
        /// <returns>A System.Threading.Tasks.Task that represents the completion of the authentication operation.</returns>
        public async Task Invoke(HttpContext context)
        {
            // The callback must be registered before next runs so that it is in place before
            // downstream code starts writing the response.
            context.Response.OnStarting(() =>
            {
                ClaimsIdentity identity = context.User.Identity as ClaimsIdentity;

                // IsAuthenticated is true only when the identity has an authentication type, for
                // example "Bearer" as set by the login controllers.
                if (identity.IsAuthenticated)
                {
                    context.Response.Headers.Add("JWT-Token", CreateTokenForIdentity(identity));
                }
                return Task.CompletedTask;
            });

            await next(context);
        }
        private Microsoft.Extensions.Primitives.StringValues CreateTokenForIdentity(ClaimsIdentity identity)
        {
            var jwtSecurityHandler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            // Signing with a symmetric key built from ClientSecret means that any party that
            // verifies this token needs that same secret.
            return jwtSecurityHandler.WriteToken(new System.IdentityModel.Tokens.Jwt.JwtSecurityToken(config.Authority,
                                                   config.ClientID, identity.Claims,
                                                   null, GetNewTokenExp(identity),
                                                   new Microsoft.IdentityModel.Tokens.SigningCredentials(
                                                       new Microsoft.IdentityModel.Tokens.SymmetricSecurityKey(
                                                                Encoding.UTF8.GetBytes(config.ClientSecret)),
                                                            Microsoft.IdentityModel.Tokens.SecurityAlgorithms.HmacSha256)));
        }

        /// <summary>
        /// Converts the expiration claim from Unix seconds to a UTC DateTime; for example, 3600
        /// gives one hour after 1970-01-01T00:00Z.
        /// </summary>
        private static DateTime GetNewTokenExp(ClaimsIdentity identity)
        {
            // Requires the expiration claim to be present and numeric. If it is absent,
            // FirstOrDefault returns null and reading .Value throws; if it is non-numeric,
            // long.Parse throws.
            long claim_Expires = long.Parse(identity.Claims.FirstOrDefault(x => x.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/expiration").Value);
            DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return unixEpoch.AddSeconds(claim_Expires);
        }
    }
}
