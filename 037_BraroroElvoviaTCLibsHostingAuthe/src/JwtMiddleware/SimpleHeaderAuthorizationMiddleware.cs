/*
 * ASP.NET Core middleware that lets a request through only if its Authorization header holds a JWT
 * that passes three checks. Its signature must verify against the configured validation
 * parameters, its expiry must lie in the future, and its issuer must match when issuer checks are
 * on. Swagger paths bypass the check; any other failure ends the pipeline with a 401 and a
 * plain-text body. StartupConfigure adds it only in Simple JWT mode.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.Linq;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting.Authentication;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using Braroro.Elvovia.TC.Libs.Abstractions;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.JwtMiddleware
{
    public class SimpleHeaderAuthorizationMiddleware
    {
        private readonly IHostingAuthConfig config;
        private readonly RequestDelegate next;

        public SimpleHeaderAuthorizationMiddleware(RequestDelegate next, IHostingAuthConfig config)
        {
            this.next = next ?? throw new ArgumentNullException(nameof(next));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public async System.Threading.Tasks.Task Invoke(HttpContext context)
        {
            if (context.Request.Path.StartsWithSegments("/swagger"))
            {
                await next(context);
                return;
            }

            string authHeader = context.Request.Headers["Authorization"];

            // Strips the "Bearer " prefix; a header without it is validated as given.
            if (!string.IsNullOrEmpty(authHeader) && ValidateToken(authHeader.Replace("Bearer ", string.Empty)))
            {
                await next(context);
            }
            else
            {
                // next is not called, so later middleware and controllers never see the request.
                context.Response.StatusCode = 401; //Unauthorized
                await context.Response.WriteAsync("Unauthorized");
                return;
            }
        }

        private bool ValidateToken(string token)
        {
            var tokenHandler = new JwtSecurityTokenHandler();
            var validationParameters = config.JwtAuthentication.GetTokenValidationParameters();
            // Works on a clone so that turning off issuer, audience and lifetime checks leaves the
            // configured parameters unchanged; those are still read below for the issuer test.
            var signatureParameters = validationParameters.Clone();
            signatureParameters.ValidateIssuer = false;
            signatureParameters.ValidateAudience = false;
            signatureParameters.ValidateLifetime = false;
            JwtSecurityToken jwtToken;
            try
            {
                tokenHandler.ValidateToken(token, signatureParameters, out var validatedToken);
                jwtToken = validatedToken as JwtSecurityToken;
            }
            catch (SecurityTokenException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            if (jwtToken == null)
            {
                return false;
            }
            // Lifetime is checked by hand against Clock.Now: a token whose ValidTo is earlier is
            // rejected.
            if (jwtToken.ValidTo < Clock.Now)
            {
                return false;
            }
            if (validationParameters?.ValidateIssuer == false)
            {
                return true;
            }

            // The issuer must equal ValidIssuer or appear in ValidIssuers.
            return validationParameters.ValidIssuer == jwtToken.Issuer ||
                   validationParameters.ValidIssuers?.Contains(jwtToken.Issuer) == true;
        }
    }
}
