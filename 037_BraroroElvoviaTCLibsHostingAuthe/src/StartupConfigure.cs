/*
 * Wires authentication into the ASP.NET Core host from IHostingAuthConfig in two phases.
 * ConfigureServices registers CORS, JWT bearer authentication and authorization policies, and
 * Configure adds the matching middleware. Bearer mode validates tokens through the framework
 * handler, while Simple mode uses SimpleHeaderAuthorizationMiddleware, and login adds
 * TokenMiddleware to issue tokens. A null config leaves only the CORS policy and, in development,
 * the exception page.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Cors.Infrastructure;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.JwtMiddleware;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication
{
    internal class StartupConfigure : IConfigureHosting
    {
        private readonly IHostingAuthConfig config;
        private readonly IJwtBearerHandler jwtBearerHandler;

        public StartupConfigure(IJwtBearerHandler jwtBearerHandler, IHostingAuthConfig config)
        {
            this.config = config;
            this.jwtBearerHandler = jwtBearerHandler;
        }

        public void ConfigureServices(IServiceCollection services)
        {
            // The allowAny policy is registered before the null-config check, but Configure
            // applies it only when JWT authentication is enabled.
            services.AddCors(options =>
            {
                options.AddPolicy("allowAny", builder =>
                {
                    builder.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod();
                });
            });
            if (config == null)
            {
                return;
            }
            if (config.JwtAuthentication?.Enabled == true && config.JwtAuthentication.Type == JwtMiddlewareType.Bearer)
            {
                // Bearer is both the authenticate and the challenge scheme, so authorization
                // without a named scheme uses it, and failures answer with a bearer challenge.
                services.AddAuthentication(options =>
                {
                    options.DefaultAuthenticateScheme = JwtBearerDefaults.AuthenticationScheme;
                    options.DefaultChallengeScheme = JwtBearerDefaults.AuthenticationScheme;

                }).AddJwtBearer(options =>
                {
                    // Events come from IJwtBearerHandler; the JwtBearerHandler in this library
                    // also accepts the token from a "token" query parameter.
                    options.Events = jwtBearerHandler.CreateJwtBearerEvents();
                    options.IncludeErrorDetails = config.JwtAuthentication.IncludeErrorDetails;
                    options.TokenValidationParameters = config.JwtAuthentication.GetTokenValidationParameters();
                });
            }
            if (config.Authorization?.Enabled == true ||
                (config.JwtAuthentication?.Enabled == true && config.JwtAuthentication.Type == JwtMiddlewareType.Bearer))
            {
                services.AddAuthorization(options =>
                {
                    //by default isAuth == true but not authorization claims, it isn't permit to add [Autoritze] to All controllers to fix this issue
                    if (config.JwtAuthentication?.Enabled == true && config.JwtAuthentication.Type == JwtMiddlewareType.Bearer)
                    {
                        // In Bearer mode, any endpoint without a policy of its own requires an
                        // authenticated user.
                        options.FallbackPolicy = new AuthorizationPolicyBuilder().RequireAuthenticatedUser().Build();
                    }

                    // Each configured policy requires its claim type with one of its allowed
                    // values.
                    config.Authorization?.Policies?.ToList().ForEach(_ =>
                    {
                        options.AddPolicy(_.Name, policy =>
                        {
                            policy.RequireClaim(_.ClaimSchema, _.AllowedValues);
                        });
                    });
                });
            }
        }

        public void Configure(IApplicationBuilder app)
        {
            var env = app.ApplicationServices.GetService<IWebHostEnvironment>();
            // The developer exception page is added even without an auth config.
            if (env?.IsDevelopment() == true)
            {
                app.UseDeveloperExceptionPage();
            }
            if (config == null)
            {
                return;
            }
            // Authentication is added for JWT or for login, so with login alone TokenMiddleware
            // still sees a signed-in user.
            if (config.JwtAuthentication?.Enabled == true || config.Login?.Enabled == true)
            {
                app.UseAuthentication();
            }
            if (config.JwtAuthentication?.Enabled == true)
            {
                app.UseAuthentication().UseCors("allowAny");
                // Simple mode adds its own header check after authentication; Bearer mode relies
                // on the fallback policy set in ConfigureServices.
                if (config.JwtAuthentication.Type == JwtMiddlewareType.Simple)
                {
                    app.UseMiddleware<SimpleHeaderAuthorizationMiddleware>();
                }
            }
            if (config.Login?.Enabled == true)
            {
                // TokenMiddleware is added last, after the other middleware, so its OnStarting
                // callback sees the user they set.
                app.UseMiddleware<TokenMiddleware>();
            }
        }
    }
}
