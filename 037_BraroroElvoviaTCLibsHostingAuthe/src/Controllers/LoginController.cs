using System;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Controllers
{
    /// <summary>
    /// Controller implementing the login interface.
    /// </summary>
    public class LoginController : HostedControllerBase
    {
        private readonly ILoginManager login;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="login"></param>
        /// <param name="config"></param>
        public LoginController(IRestClient restClient, ILoginManager login, ILoginConfig config)
        {
            this.login = login ?? throw new ArgumentNullException(nameof(login));

            // The login service client is pointed at the login configuration once per controller
            // instance, before any action runs.
            restClient.Switch(config);
        }

        /// <summary>
        /// Used to test if the services are running.
        /// </summary>
        [HttpGet, Route("api/[controller]/ping")]
        public ActionResult<string> Ping()
        {
            return base.OnPing();
        }

        /// <summary>
        /// Process the HTTP /login POST request.
        /// </summary>
        [HttpPost, Route("api/[controller]/Login")]
        public IActionResult Login([FromBody] LoginModel info)
        {
            // Check if model is valid.
            if (!ModelState.IsValid)
            {
                return BadRequest();
            }

            try
            {
                // Check if login agent is configured and call it
                var output = login.Login(info);
                // A null identity means the credentials were rejected; the login manager reports
                // this without throwing.
                if (output == null)
                {
                    Logger.Warn($"User {info.Username} Unauthorized");
                    return Unauthorized();
                }

                // Finally, set the user
                HttpContext.User = new ClaimsPrincipal(output);

                // The expiration is only logged; the response carries no token or body.
                Logger.Info($"User {info.Username} Autorized. Expiration token: {output.GetExpiration().ToString() ?? "<null>"}");
                // Ok, authorized
                return NoContent();
            }
            catch (ArgumentException ex)
            {
                // An ArgumentException from the login manager counts as rejected credentials, and
                // its message is returned to the caller in the 401 body.
                Logger.Warn($"User {info.Username} Unauthorized {ex.Message}");
                return Unauthorized(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure is treated as a bad request rather than an authorization
                // failure, so callers cannot tell it apart from an invalid model.
                Logger.Error("Error on Authentication.", ex);
                return BadRequest();
            }
        }

        /// <summary>
        /// Process the HTTP /logout POST request.
        /// This operation is always valid.
        /// </summary>
        [AllowAnonymous]
        [HttpPost, Route("api/[controller]/logout")]
        public IActionResult Logout()
        {
            // Logout user if authenticated
            if (User.Identity.IsAuthenticated)
            {
                // The sign-out task is not awaited, so the log line and the 200 response do not
                // wait for it to finish.
                HttpContext.SignOutAsync("Bearer");
                Logger.Info($"User {User.Identity.Name} Logout");
            }

            // Anonymous callers also get 200, which keeps logout always valid.
            return Ok();
        }
    }
}
