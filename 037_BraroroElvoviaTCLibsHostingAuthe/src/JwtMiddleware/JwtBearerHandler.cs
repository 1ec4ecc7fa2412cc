#if !OmniaFramework_1_0

using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.JwtMiddleware
{
    internal class JwtBearerHandler : IJwtBearerHandler
    {
        private const string InvalidTokenMessage = "The 'access_token' query string parameter was defined, but a value to represent the token was not included.";
        private const string FailureMessage = "Only one 'access_token' query string parameter can be defined. However, {0} were included in the request.";

        public JwtBearerEvents CreateJwtBearerEvents()
        {
            return new JwtBearerEvents
            {
                OnMessageReceived = context =>
                {
                    if (!context.Request.Query.TryGetValue("token", out var accessTokenStrings))
                    {
                        // No access_token was found, continue processing normally.
                        return Task.CompletedTask;
                    }
                    // Ensure we only have a single instance of the access_token.
                    // Throw an error if we find multiple access_tokens.
                    if (accessTokenStrings.Count > 1)
                    {
                        context.Response.StatusCode = 401;
                        context.Fail(string.Format(FailureMessage, accessTokenStrings.Count));
                        return Task.CompletedTask;
                    }

                    string accessToken = accessTokenStrings.Single();

                    // Ensure the request wasn't a URL discovery request that just happened to have an access_token query string parameter.
                    if (string.IsNullOrWhiteSpace(accessToken))
                    {
                        context.Response.StatusCode = 401;
                        context.Fail("The 'access_token' query string parameter was defined, but a value to represent the token was not included.");
                        return Task.CompletedTask;
                    }

                    context.Token = accessToken;

                    return Task.CompletedTask;
                }
            };
        }
    }
}

#endif
