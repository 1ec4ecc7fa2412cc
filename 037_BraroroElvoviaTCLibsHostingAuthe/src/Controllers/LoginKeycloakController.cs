/*
 * Exchanges a caller's username and password for a token from an OpenID Connect token endpoint
 * using the password grant, then decodes the returned access token and turns its claims into a
 * ClaimsPrincipal on HttpContext.User. That principal carries the submitted user name, the token's
 * exp value as an expiration claim, and role claims taken from the resource_access claim.
 * KeycloakTokenMiddleware reads that expiration claim when the response starts. Login and
 * Authenticate follow the same steps and answer every failure with 401. Logout signs out of the
 * JWT bearer scheme.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.JwtBearer;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Controllers
{
    /// <summary>
    /// Controller with an endpoint to obtain OAuth2 token from Keycloak to authenticate API users.
    /// </summary>
    public class LoginKeycloakController : HostedControllerBase
    {
        /// <summary>
        /// Decodes two things: the token endpoint's JSON response and the JSON held in the
        /// resource_access claim.
        /// </summary>
        private readonly IJsonSerializer jsonSerializer;
        /// <summary>
        /// Sends the token request; EndPoint is set below as a path starting at auth/realms.
        /// </summary>
        private readonly IRestClient restClient;
        /// <summary>
        /// Realm selects the token endpoint path, while ClientID and ClientSecret travel in the
        /// form body.
        /// </summary>
        private readonly IJwtConfig config;

        /// <summary>
        /// Initialize a new instance of Keycloak authentication controller.
        /// </summary>
        public LoginKeycloakController(IJsonSerializer jsonSerializer, IRestClient restClient, IJwtConfig config)
        {
            // Null dependencies fail here at construction rather than on the first login request.
            this.jsonSerializer = jsonSerializer ?? throw new ArgumentNullException(nameof(jsonSerializer));
            this.restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// Endpoint to verify microservice connection (alive status).
        /// </summary>
        /// <returns>Result of ping action</returns>
        [HttpGet]
        [Route("api/[controller]/ping")]
        public ActionResult<string> Ping()
        {
            return OnPing();
        }

        /// <summary>
        /// Endpoint to get OAuth2 token
        /// </summary>
        /// <returns>OAuth2 token</returns>
        [HttpPost]
        [Route("api/[controller]/Login")]
        public IActionResult Login([FromBody]LoginModel info)
        {
            // An invalid body gets 400 before any call to the token endpoint is made.
            if (!ModelState.IsValid)
            {
                return BadRequest();
            }

            try
            {
                IRestRequest restRequest = restClient.CreateRequest();
                // For example, Realm "demo" gives
                // "auth/realms/demo/protocol/openid-connect/token".
                restRequest.EndPoint = $"auth/realms/{config.Realm}/protocol/openid-connect/token";
                restRequest.Method = HttpMethod.Post;

                restRequest.AddHeader(new RestHeader("Cache-Control", "no-cache"));

                // These are the OAuth2 password-grant form fields; the client credentials are sent
                // in the body, not in an Authorization header.
                Dictionary<string, string> bodyRequest = new Dictionary<string, string>() {
                                                            {"grant_type", "password"},{"username", info.Username},
                                                            {"password", info.Password}, {"client_id", config.ClientID},
                                                            {"client_secret", config.ClientSecret}
                                                        };
                restRequest.AddFormDataContent(bodyRequest, "application/x-www-form-urlencoded");

                IRestResponse restResponse = restClient.SendRequest(restRequest);
                // Any status other than 200, such as the endpoint rejecting a wrong password,
                // becomes a plain 401; the endpoint's error detail is not passed back.
                if (restResponse == null || restResponse?.Content == null || restResponse.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    return Unauthorized();
                }
                OAuth2TokenResponse oauth2Token = jsonSerializer.Deserialize<OAuth2TokenResponse>(restResponse.Content.ReadAsString());
                if (oauth2Token == null)
                {
                    return Unauthorized();
                }
                //Generate the claims from the authentication.access_token
                var tokenS = new JwtSecurityTokenHandler().ReadJwtToken(oauth2Token.access_token);
                // A non-empty authentication type makes IsAuthenticated true, which is the
                // condition the token middleware checks.
                ClaimsIdentity identity = new ClaimsIdentity("Bearer");
                var claimsToken = tokenS.Claims.ToList();
                // A token with no claims is refused because the exp and resource_access lookups
                // below depend on them.
                if (claimsToken.Count == 0)
                {
                    return Unauthorized();
                }

                // The claim type equals ClaimTypes.Name, and its value is the submitted username
                // rather than any name from the token.
                identity.AddClaim(new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name", info.Username));
                // exp holds seconds since the Unix epoch as a string. If it is missing, the value
                // is null, the Claim constructor throws ArgumentNullException, and the catch
                // returns 401.
                string claim_expires = claimsToken.FirstOrDefault(x => x.Type == "exp")?.Value;
                identity.AddClaim(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/expiration", claim_expires));

                // If resource_access is absent, FirstOrDefault yields null, so reading .Value
                // throws and the request ends in 401.
                ResourceAccessModel resourceAccess = jsonSerializer.Deserialize<ResourceAccessModel>(claimsToken.FirstOrDefault(x => x.Type == "resource_access").Value);
                // Roles use ClaimTypes.Role, the identity's default role claim type, so IsInRole
                // and role-based authorization see them.
                resourceAccess.HostingAuth.Roles.ForEach(x => identity.AddClaim(new Claim(ClaimTypes.Role, x)));

                // This sets the user for the current request only; nothing in this method stores
                // it beyond the request.
                HttpContext.User = new ClaimsPrincipal(identity);

                // On success the body is empty (204); any token reaches the client only through a
                // response header that a token middleware adds.
                return NoContent();
            }
            catch (Exception ex)
            {
                // Failures from malformed JWTs, bad JSON or null lookups all end here; they are
                // logged and answered with 401.
                Logger.Error("Error on Authentication.", ex);
                return Unauthorized();
            }
        }

        /// <summary>
        /// Endpoint to logout and invalidate OAuth2 token
        /// </summary>
        [HttpPost]
        [AllowAnonymous()]
        [Route("api/[controller]/Logout")]
        public IActionResult Logout()
        {
            // Because the action is AllowAnonymous, callers who are not signed in also get 200.
            if (User.Identity.IsAuthenticated)
            {
                HttpContext.SignOutAsync(JwtBearerDefaults.AuthenticationScheme);
            }
            return Ok();
        }


        #region TEMP authentication

        /// <summary>
        /// Endpoint to get OAuth2 token
        /// </summary>
        /// <returns>OAuth2 token</returns>
        [HttpPost]
        [Route("api/[controller]/authenticate")]
        public IActionResult Authenticate([FromBody]LoginModel info)
        {
            // Follows the same steps as Login but has no ModelState check. A null body makes
            // info.Username throw inside the try, so the result is still 401.
            try
            {
                string realm = config.Realm;
                string client_id = config.ClientID;
                string client_secret = config.ClientSecret;

                IRestRequest restRequest = restClient.CreateRequest();
                // Builds the same endpoint path as Login, using concatenation instead of
                // interpolation.
                restRequest.EndPoint = $"auth/realms/"+ realm + "/protocol/openid-connect/token";
                restRequest.Method = HttpMethod.Post;

                restRequest.AddHeader(new RestHeader("Cache-Control", "no-cache"));

                Dictionary<string, string> bodyRequest = new Dictionary<string, string>() {
                                                            {"grant_type", "password"},{"username", info.Username},
                                                            {"password", info.Password}, {"client_id", client_id},
                                                            {"client_secret", client_secret}
                                                        };
                restRequest.AddFormDataContent(bodyRequest, "application/x-www-form-urlencoded");

                IRestResponse restResponse = restClient.SendRequest(restRequest);
                if (restResponse == null || restResponse?.Content == null || restResponse.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    return Unauthorized();
                }
                OAuth2TokenResponse oauth2Token = jsonSerializer.Deserialize<OAuth2TokenResponse>(restResponse.Content.ReadAsString());
                if (oauth2Token == null)
                {
                    return Unauthorized();
                }
                //Generate the claims from the authentication.access_token
                var tokenS = new JwtSecurityTokenHandler().ReadJwtToken(oauth2Token.access_token);
                ClaimsIdentity identity = new ClaimsIdentity("Bearer");
                var claimsToken = tokenS.Claims.ToList();
                if (claimsToken.Count == 0)
                {
                    return Unauthorized();
                }

                identity.AddClaim(new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name", info.Username));
                string claim_expires = claimsToken.FirstOrDefault(x => x.Type == "exp")?.Value;
                identity.AddClaim(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/expiration", claim_expires));

                // The same rule as in Login applies: a missing resource_access claim throws here
                // and the request ends in 401.
                ResourceAccessModel resourceAccess = jsonSerializer.Deserialize<ResourceAccessModel>(claimsToken.FirstOrDefault(x => x.Type == "resource_access").Value);
                resourceAccess.HostingAuth.Roles.ForEach(x => identity.AddClaim(new Claim(ClaimTypes.Role, x)));

                HttpContext.User = new ClaimsPrincipal(identity);

                return NoContent();
            }
            catch (Exception ex)
            {
                Logger.Error("Error on Authentication.", ex);
                return Unauthorized();
            }
        }

        #endregion
    }
}
