/*
 * Starts a real web host with an echo controller, login, JWT bearer and Swagger, then calls it
 * over HTTP. WebHostFixture writes a free port into the user settings, builds and initializes the
 * factory, starts every hosted service and hands out a client on that port. The fixture is shared
 * by the tests of WebHostingTests, so the host starts once for all of them. The tests check
 * routing, login and token issue, authorization, the Swagger document and how an unhandled error
 * is answered.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting.Authentication;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication;
using Braroro.Elvovia.TC.Libs.Swagger;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Xunit;

namespace Rest.Tests
{
    /// <summary>
    /// "[controller]" in the routes becomes "Echo", giving api/Echo/ping, private and fail.
    /// </summary>
    public class EchoController : HostedControllerBase
    {
        [HttpGet, Route("api/[controller]/ping")]
        public ActionResult<string> Ping() => OnPing();

        [Authorize, HttpGet, Route("api/[controller]/private")]
        public ActionResult<string> Private() => OnPing();

        /// <summary>
        /// Throws so a test can check what an unhandled error returns to the caller.
        /// </summary>
        [HttpGet, Route("api/[controller]/fail")]
        public ActionResult<string> Fail() => throw new InvalidOperationException("echo failed");
    }

    /// <summary>
    /// The users table, as the data layer's UserAgent would read it.
    /// </summary>
    public class UserRepository : IUserRepository
    {
        /// <summary>
        /// Knows only "operator"; any other name gives null. The stored password is the Crypter
        /// form of "secret", so login succeeds with "secret" and fails with any other password.
        /// </summary>
        public User Select(string username) => username != "operator" ? null : new User
        {
            Username = username,
            Password = new Crypter().CryptCredential("secret"),
            Roles = new() { new Role { Description = "Operator" } },
        };
    }

    /// <summary>
    /// A program with web hosting, login, JWT Bearer and Swagger turned on, serving on the port its settings give.
    /// </summary>
    public sealed class WebHostFixture : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can stop the same services that were started.
        /// </summary>
        private readonly IHostedService[] services;

        public WebHostFixture()
        {
            var port = DependencyFactory.FreePort();
            // Written before the factory is created and initialized so that the host reads this
            // port and not the one in its other settings.
            File.WriteAllText(Path.Combine(Application.Path, "usersettings.json"), "{ \"WebHost\": { \"Port\": " + port + " } }");

            var factory = DependencyFactory.Create();
            factory.UseAspNetCoreHosting().UseWebHosting().UseAutenticationSimple().UseSwagger();
            factory.RegisterType<IUserRepository, UserRepository>();
            factory.RegisterHostController<EchoController>();
            factory.Initialize();

            services = factory.ResolveAll<IHostedService>().ToArray();
            foreach (var service in services)
            {
                // Each start is waited on, so the host is listening before any test uses Client.
                service.StartAsync(CancellationToken.None).Wait();
            }

            Client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
        }

        public HttpClient Client { get; }

        public void Dispose()
        {
            Client.Dispose();
            foreach (var service in services)
            {
                // Stops every service, then disposes those that are disposable.
                service.StopAsync(CancellationToken.None).Wait();
                (service as IDisposable)?.Dispose();
            }
        }
    }

    public class WebHostingTests : IClassFixture<WebHostFixture>
    {
        private readonly HttpClient client;

        public WebHostingTests(WebHostFixture host)
        {
            client = host.Client;
        }

        [Fact]
        public void ServesRegisteredControllerLoginAndSwagger()
        {
            var ping = client.GetAsync("api/Echo/ping").Result;
            Assert.Equal(HttpStatusCode.OK, ping.StatusCode);
            // Only the start of the ping text is checked.
            Assert.StartsWith("EchoController working", ping.Content.ReadAsStringAsync().Result);

            var login = Login("secret");
            // A successful login answers 204 with the token in the JWT-Token header; its name
            // claim must be the user who logged in.
            Assert.Equal(HttpStatusCode.NoContent, login.StatusCode);
            var jwt = login.Headers.GetValues("JWT-Token").Single();
            var token = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler().ReadJwtToken(jwt);
            Assert.Equal("operator", token.Claims.First(c => c.Type == System.Security.Claims.ClaimTypes.Name).Value);

            // The same route answers 401 without a header and 200 with the bearer token.
            Assert.Equal(HttpStatusCode.Unauthorized, client.GetAsync("api/Echo/private").Result.StatusCode);
            var request = new HttpRequestMessage(HttpMethod.Get, "api/Echo/private");
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", jwt);
            Assert.Equal(HttpStatusCode.OK, client.SendAsync(request).Result.StatusCode);

            var swagger = client.GetStringAsync("swagger/v1/swagger.json").Result;
            Assert.Contains("/api/Echo/ping", swagger);
            // The Swagger document lists both the registered controller's routes and the login
            // route.
            Assert.Contains("/api/Login/Login", swagger);
        }

        [Fact]
        public void LoginWithWrongPasswordIsUnauthorizedWithoutToken()
        {
            var login = Login("wrong");
            Assert.Equal(HttpStatusCode.Unauthorized, login.StatusCode);
            Assert.False(login.Headers.Contains("JWT-Token"));
        }

        [Fact]
        public void UnhandledErrorIsAnsweredWithoutItsDetails()
        {
            var response = client.GetAsync("api/Echo/fail").Result;

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            // The 500 body must not carry the exception's message.
            Assert.DoesNotContain("echo failed", response.Content.ReadAsStringAsync().Result);
        }

        private HttpResponseMessage Login(string password)
        {
            var body = new StringContent("{\"Username\":\"operator\",\"Password\":\"" + password + "\"}", Encoding.UTF8, "application/json");
            return client.PostAsync("api/Login/Login", body).Result;
        }
    }
}
