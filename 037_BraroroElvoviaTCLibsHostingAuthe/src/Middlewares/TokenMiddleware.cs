/*
 * Attaches a freshly signed JWT to responses whose request ended up authenticated. Invoke
 * registers an OnStarting callback before calling the next component, so the check runs after
 * downstream code has set context.User but before headers go out. The token uses the identity's
 * claims, Authority as issuer, ClientID as audience, an expiry from GetTokenExpiration, and an
 * HS256 signature keyed by ClientSecret's UTF-8 bytes.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Middlewares
{
    public class TokenMiddleware : ITokenMiddleware
    {
        private readonly RequestDelegate next;
        private readonly IJwtConfig config;

        public TokenMiddleware(RequestDelegate next
                             , IJwtConfig config)
        {
            this.next = next ?? throw new ArgumentNullException(nameof(next));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public async Task Invoke(HttpContext context)
        {
            // This registration must come before next.Invoke, because headers cannot be added once
            // the response has started.
            context.Response.OnStarting(() =>
            {
                if (context.User.Identity is ClaimsIdentity identity && identity.IsAuthenticated)
                {
                    context.Response.Headers.Add("JWT-Token", CreateTokenForIdentity(identity));
                }

                return Task.CompletedTask;
            });
             
            await next.Invoke(context);
        }

        private StringValues CreateTokenForIdentity(ClaimsIdentity identity)
        {
            var tokenHandler = new JwtSecurityTokenHandler();

            var token = new JwtSecurityToken(issuer: config.Authority,
                                             audience: config.ClientID,
                                             claims: identity.Claims,
                                             notBefore: null,
                                             expires: identity.GetTokenExpiration(config.ExpiresIn),
                                             signingCredentials: new Microsoft.IdentityModel.Tokens.SigningCredentials(key: new Microsoft.IdentityModel.Tokens.SymmetricSecurityKey(Encoding.UTF8.GetBytes(config.ClientSecret)),
                                                                                                                        algorithm: "HS256"));

            // WriteToken produces the compact header.payload.signature string, which converts
            // implicitly to StringValues.
            return tokenHandler.WriteToken(token);
        }
    }
}
