/*
 * Extends the REST client with a replaceable factory for OAuth settings and an asynchronous way to
 * build a request for an endpoint, and must be disposed.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuth;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft.OAuth2
{
  public interface IOAuthRestClient : IRestClient, IDisposable
  {
    Func<IOAuthConfig> ConfigurationProvider { get; set; }
    Task<IRestRequest> CreateRequestAsync(string endpoint, RestMethod? method = null);
  }
}
