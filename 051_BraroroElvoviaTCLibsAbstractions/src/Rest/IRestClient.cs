using System;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IRestClient : IDisposable
    {
        string BaseAddress { get; }

        /// <summary>
        /// This replaces the active configuration for the requests that follow.
        /// </summary>
        void Switch(IRestClientConfiguration config);

        Task<IRestRequest> CreateRequestAsync();

        /// <summary>
        /// A new request; the accept type, when given, becomes the Accept header.
        /// </summary>
        IRestRequest CreateRequest(string endPoint = null, RestMethod? method = null, RestContentType? accept = null);

        /// <summary>
        /// A new request holding a copy of the given one, so a configured request is never changed.
        /// </summary>
        IRestRequest CreateRequest(IRestRequest request);

        IRestResponse SendRequest(IRestRequest request);

        /// <summary>
        /// The config given here applies to this one request.
        /// </summary>
        IRestResponse SendRequest(IRestRequest request, IRestClientConfiguration config);

        Task<IRestResponse> SendRequestAsync(IRestRequest request);

        Task<IRestResponse> SendRequestAsync(IRestRequest request, IRestClientConfiguration config);

        /// <summary>
        /// Adds a client certificate for TLS.
        /// </summary>
        void AddSslCertificate(RestSslCertificate certificate);
    }
}
