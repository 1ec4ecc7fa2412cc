/*
 * Tests the plain REST client and the OAuth client against HttpStandIn. The plain tests check the
 * path, query, headers and body of each sent request. The OAuth tests move the shared Clock to
 * check when a token is fetched, reused or renewed, and which exception a token failure raises.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;
using Xunit;

namespace Rest.Tests
{
    public class RestClientTests
    {
        [Fact]
        public void GetsAndPostsJson()
        {
            // GET gets a JSON object with 200; any other method gets 201.
            using var server = new HttpStandIn(r => r.Method == "GET" ? (200, "{\"guid\":\"a1\"}") : (201, "[true]"));
            using var client = DependencyFactory.Create().Resolve<IRestClient>();
            client.Switch(new RestClientConfiguration { BaseAddress = server.BaseAddress });

            var get = client.SendRequest(client.CreateRequest("parkinghouses", RestMethod.Get, RestContentType.ApplicationJson)
                .AddParameter("token", "t0"));
            var post = client.SendRequest(client.CreateRequest("alarms", RestMethod.POST)
                .AddContent("{\"code\":7}", RestContentType.Json));

            Assert.Equal("{\"guid\":\"a1\"}", get.Content.ReadAsString());
            Assert.Equal(HttpStatusCode.Created, post.StatusCode);
            var requests = server.Requests.ToArray();
            // The parameter lands in the query, and the GET's content type is sent as Accept.
            Assert.Equal(("/parkinghouses", "?token=t0", "application/json"), (requests[0].Path, requests[0].Query, requests[0].Accept));
            Assert.Equal(("POST", "application/json", "{\"code\":7}"), (requests[1].Method, requests[1].ContentType, requests[1].Body));
        }
        [Fact]
        public void QueryParameterValuesAreEscaped()
        {
            using var server = new HttpStandIn(r => (200, "[]"));
            using var client = DependencyFactory.Create().Resolve<IRestClient>();
            client.Switch(new RestClientConfiguration { BaseAddress = server.BaseAddress });

            client.SendRequest(client.CreateRequest("events", RestMethod.Get).AddParameter("text", "a&b=c d"));

            // The reserved characters are percent-encoded: "&" as %26, "=" as %3D, space as %20.
            Assert.Equal("?text=a%26b%3Dc%20d", Assert.Single(server.Requests).Query);
        }
    }

    public class OAuthRestClientTests : IDisposable
    {
        /// <summary>
        /// Counts issued tokens so the server's replies are tok1, tok2 and so on.
        /// </summary>
        private int issued;
        private DateTime now = new DateTime(2026, 1, 1, 8, 0, 0, DateTimeKind.Utc);

        public OAuthRestClientTests()
        {
            // Clock now reads the field, so a test moves time by changing now; Dispose restores
            // real UTC time for the tests that follow.
            Clock.GetNow = () => now;
        }

        public void Dispose()
        {
            Clock.GetNow = () => DateTime.UtcNow;
        }

        [Fact]
        public void GetsCachesAndRenewsTheToken()
        {
            using var server = new HttpStandIn(r => r.Path == "/token"
                ? (200, $"{{\"access_token\":\"tok{++issued}\",\"expires_in\":300}}")
                : (200, "[]"));
            using var client = CreateClient(server);

            Send(client);
            // At 299 of the 300 seconds the first token is still reused.
            now = now.AddSeconds(299);
            Send(client);
            // At exactly 300 seconds the token counts as expired, so the third send fetches tok2
            // first.
            now = now.AddSeconds(1);
            Send(client);

            var requests = server.Requests.ToArray();
            Assert.Equal(new[] { "/token", "/events", "/events", "/token", "/events" }, requests.Select(r => r.Path));
            Assert.Equal(("POST", "grant_type=client_credentials"), (requests[0].Method, requests[0].Body));
            Assert.Equal(new[] { "Bearer tok1", "Bearer tok1", "Bearer tok2" }, requests.Where(r => r.Path == "/events").Select(r => r.Authorization));
            // Every events request carries exactly one eventCode, so parameters added on earlier
            // sends never pile up.
            Assert.All(requests.Where(r => r.Path == "/events"), r => Assert.Equal("?eventCode=E1", r.Query));
        }

        [Fact]
        public void TokenWithoutExpiryIsFetchedAgain()
        {
            // The token reply has no expires_in, and the test expects a new token before each
            // send.
            using var server = new HttpStandIn(r => r.Path == "/token" ? (200, $"{{\"access_token\":\"tok{++issued}\"}}") : (200, "[]"));
            using var client = CreateClient(server);

            Send(client);
            Send(client);

            Assert.Equal(new[] { "/token", "/events", "/token", "/events" }, server.Requests.Select(r => r.Path));
        }

        [Fact]
        public void RefusedTokenRequestThrowsOAuthResponseException()
        {
            // Every path answers 401, so CreateRequest fails on the token request itself. Single
            // shows that no events request follows.
            using var server = new HttpStandIn(r => (401, "{\"error\":\"invalid_client\"}"));
            using var client = CreateClient(server);

            var ex = Assert.Throws<OAuthResponseException>(() => client.CreateRequest("events"));
            Assert.Contains("Unauthorized", ex.Message);
            Assert.Single(server.Requests);
        }

        [Fact]
        public void UnreachableTokenServerThrowsOAuthException()
        {
            var server = new HttpStandIn(r => (200, "{}"));
            // The server is closed before the client exists, so the token address refuses the
            // connection. This gives the base OAuthException and not the response kind.
            server.Dispose();
            using var client = CreateClient(server);

            var ex = Assert.Throws<OAuthException>(() => client.CreateRequest("events"));
            Assert.IsNotType<OAuthResponseException>(ex);
        }

        private static IOAuthRestClient CreateClient(HttpStandIn server)
        {
            var client = DependencyFactory.Create().Resolve<IOAuthRestClient>();
            // The token is requested by a form POST to "token"; TokenPath and ExpirationPath name
            // the JSON members holding the token and its seconds to expiry.
            var tokenRequest = new TokenRequestConfig
            {
                BaseAddress = server.BaseAddress,
                EndPoint = "token",
                Method = RestMethod.Post,
                TokenPath = "access_token",
                ExpirationPath = "expires_in",
                ExpirationType = ExpirationType.SecondsTotal,
            };
            tokenRequest.AddContent(new Dictionary<string, string> { { "grant_type", "client_credentials" } }, RestContentType.FormUrlEncoded, RestEncoding.Utf8);
            var newRequest = new RequestConfig();
            // The tests expect "{TOKEN}" replaced by the current token, such as "Bearer tok1".
            newRequest.AddHeader("Authorization", "Bearer {TOKEN}");
            var config = new OAuthConfig { Enabled = true, GenerateTokenRequest = tokenRequest, NewRequest = newRequest };

            // As the gateway's clients do: the OAuth settings through the provider, the API's address through Switch.
            client.ConfigurationProvider = () => config;
            client.Switch(new RestClientConfiguration { BaseAddress = server.BaseAddress });
            return client;
        }

        // A request kept in the settings, as the gateway's EventsRest holds them; each use gets its own copy.
        private static readonly RestRequest GetEvent = new RestRequest { EndPoint = "events", Method = RestMethod.GET };

        /// <summary>
        /// Sends one events request and asserts 200, so a send that fails stops the test at the
        /// step that failed.
        /// </summary>
        private static void Send(IOAuthRestClient client)
        {
            var request = client.CreateRequest(GetEvent).AddParameter("eventCode", "E1");
            Assert.Equal(HttpStatusCode.OK, client.SendRequest(request).StatusCode);
        }
    }
}
