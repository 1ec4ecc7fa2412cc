/*
 * Middleware that, once the request is authenticated, adds a JWT-Token response header signed with
 * HMAC-SHA256 using the configured client secret. The header is written in Response.OnStarting,
 * because headers can't change once the response has started. By then the later middleware has run
 * and may have set context.User.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.IdentityModel.Tokens;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics
{
    public class TokenMiddleware : ITokenMiddleware
    {
        private readonly RequestDelegate next;
        private readonly ILoginConfig config;

        public TokenMiddleware(RequestDelegate next, ILoginConfig config)
        {

            this.next = next ?? throw new ArgumentNullException(nameof(next));
            this.config = config;
        }

        public async Task Invoke(HttpContext context)
        {
            context.Response.OnStarting(() =>
            {
                if (context.User.Identity is ClaimsIdentity identity && identity.IsAuthenticated)
                {
                    // Requests that are not authenticated get no header.
                    context.Response.Headers.Add("JWT-Token", CreateTokenForIdentity(identity));
                }
                return Task.CompletedTask;
            });

            await next(context);
        }

        private string CreateTokenForIdentity(ClaimsIdentity identity)
        {
            var tokenHandler = new JwtSecurityTokenHandler();
            var token = new JwtSecurityToken(
                issuer: config.BaseAddress,
                audience: config.ClientID,
                claims: identity.Claims,
                notBefore: null,
                expires: identity.GetTokenExpiration(config.ExpiresIn),
                signingCredentials: new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(config.ClientSecret)), SecurityAlgorithms.HmacSha256));

            return tokenHandler.WriteToken(token);
        }
    }
}
