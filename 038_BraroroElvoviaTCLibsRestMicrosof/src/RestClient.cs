using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using System;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    /// <summary>
    /// Concrete Implementation of Microsoft .Net implementation.
    /// </summary>
    public class RestClient : IRestClient, IDisposable
    {
        /// <summary>
        /// Required by Rest Client
        /// </summary>
        protected IRestClientConfiguration config;

        /// <summary>
        /// Handler and client are created lazily on first access and reset to null by Switch, so
        /// the next access rebuilds them from the current config.
        /// </summary>
        private HttpClientHandler handler;
        private HttpClientHandler Handler
        {
            get
            {
                // This null check runs outside the lock; InitializeHandler repeats it under
                // lockObj.
                return handler ?? (handler = InitializeHandler());
            }
        }

        private HttpClient client;
        private HttpClient Client
        {
            get
            {
                // Creating the client also creates the handler, because InitializeClient passes
                // Handler into CreateClient.
                return client ?? (client = InitializeClient());
            }
        }

        /// <summary>
        /// locker object
        /// </summary>
        protected readonly object lockObj = new object();

        public RestClient(IRestClientConfiguration config)
        {
            this.config = config;
        }


        /// <summary>
        /// Return the Endpoint URL based on the configured BaseAddress.
        /// If no BaseAddress was setup, a null is returned.
        /// </summary>
        public string BaseAddress
        {
            get
            {
                // Reading this creates the handler and client if they do not exist yet; returns
                // null when no base address was configured.
                return Client.BaseAddress?.AbsoluteUri;
            }
        }

        public void Switch(IRestClientConfiguration config)
        {
            // Disposal and reset use the same lock as lazy creation. Certificates added through
            // AddSslCertificate belong to the old handler and are gone after a switch.
            lock (lockObj)
            {
                // dispose before create a new client or Request.
                handler?.Dispose();
                client?.Dispose();
                handler = null;
                client = null;

                // switch configuration 
                this.config = config;
            }
        }

        /// <summary>
        /// create a async request
        /// </summary>
        /// <returns></returns>
        public virtual Task<IRestRequest> CreateRequestAsync()
        {
            return Task.FromResult<IRestRequest>(
                new RestRequest()
                );
        }

        /// <summary>
        /// create a request, with the Accept header when an accept type is given.
        /// </summary>
        public IRestRequest CreateRequest(string endPoint = null, RestMethod? method = null, RestContentType? accept = null)
        {
            // Blocks on the virtual async factory, so an override of CreateRequestAsync also
            // shapes synchronous requests.
            var request = CreateRequestAsync().GetAwaiter().GetResult();
            if (endPoint != null) request.EndPoint = endPoint;
            if (method != null) request.Method = method.Value;
            if (accept != null) request.AddHeader("Accept", accept.Value.ToApplication());
            return request;
        }

        /// <summary>
        /// create a request copying the given one.
        /// </summary>
        public IRestRequest CreateRequest(IRestRequest request)
        {
            // Copies endpoint, method, headers, parameters and content; with RestRequest the
            // content object is shared, not cloned.
            var newRequest = CreateRequest(request.EndPoint, request.Method);
            foreach (var h in request.Headers) newRequest.AddHeader(h.Key, h.Value);
            foreach (var p in request.Parameters) newRequest.AddParameter(p.Key, p.Value);
            if (request.Content != null) newRequest.AddContent(request.Content);
            return newRequest;
        }

        /// <summary>
        /// Send a sync request using microsoft http client
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public IRestResponse SendRequest(IRestRequest request)
        {
            // The cast requires a RestRequest; any other IRestRequest implementation throws
            // InvalidCastException.
            var httpRequest = ((RestRequest)request).ToHttpRequestMessage();
            var httpResponse = Client.SendAsync(httpRequest);

            // Result blocks until the response arrives and wraps failures in an
            // AggregateException.
            return httpResponse?.Result.ToRestResponse();
        }


        /// <summary>
        /// Using a temporary http client with configuration
        /// send a sync request using configured client.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public IRestResponse SendRequest(IRestRequest request, IRestClientConfiguration config)
        {
            // Builds a temporary client and handler from the given config and leaves the shared
            // client and its certificates untouched; disposing the client also disposes its
            // handler.
            using (var client = CreateClient(config, CreateHandler(config)))
            {
                var httpRequest = ((RestRequest)request).ToHttpRequestMessage();
                var httpResponse = client.SendAsync(httpRequest);

                return httpResponse?.Result.ToRestResponse();
            }
        }


        /// <summary>
        /// Send a asynchronous request
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<IRestResponse> SendRequestAsync(IRestRequest request)
        {
            return await SendRequestAsync(Client, request);
        }


        /// <summary>
        /// Using a temporary http client with configuration
        /// send a async request using configured client.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public async Task<IRestResponse> SendRequestAsync(IRestRequest request, IRestClientConfiguration config)
        {
            // The await stays inside the using block, so the response and its content are fully
            // read before the temporary client is disposed.
            using (var client = CreateClient(config, CreateHandler(config)))
            {
                return await SendRequestAsync(client, request);
            }
        }

        /// <summary>
        /// Send a async requests using http client.
        /// </summary>
        /// <param name="client"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public async static Task<IRestResponse> SendRequestAsync(HttpClient client, IRestRequest request)
        {
            var httpRequest = ((RestRequest)request).ToHttpRequestMessage();
            var httpResponse = await client.SendAsync(httpRequest);

            return httpResponse?.ToRestResponse();
        }


        /// <summary>
        /// Add SSL certificate to the HttpClient Handler
        /// </summary>
        /// <param name="certificate"></param>
        public void AddSslCertificate(RestSslCertificate certificate)
        {
            // Adds to the shared handler and creates it if needed; the certificate is dropped by
            // Switch.
            Handler.ClientCertificates.Add(
                new X509Certificate2(certificate.FilePath, certificate.Password)
                );
        }

        #region Create

        /// <summary>
        /// Initialize Http container handler
        /// </summary>
        /// <returns></returns>
        private HttpClientHandler InitializeHandler()
        {
            lock (lockObj)
            {
                // Inside the lock, a handler created meanwhile by another thread is reused;
                // otherwise one is built from the current config.
                return handler ?? CreateHandler(config);
            }
        }

        /// <summary>
        /// Initialize Http client
        /// </summary>
        /// <returns></returns>
        private HttpClient InitializeClient()
        {
            lock (lockObj)
            {
                return client ?? CreateClient(config, Handler);
            }
        }

        /// <summary>
        /// create a HttpClient.
        /// </summary>
        /// <param name="config"></param>
        /// <param name="handler"></param>
        /// <returns></returns>
        protected static HttpClient CreateClient(IRestClientConfiguration config, HttpClientHandler handler)
        {
            // Starts with an infinite timeout, so without a configured Timeout requests never time
            // out on the client side.
            var client = new HttpClient(handler)
            {
                Timeout = System.Threading.Timeout.InfiniteTimeSpan
            };

            // return if no config exist
            if (config == null)
                return client;

            // configure baseAddress
            if (!string.IsNullOrWhiteSpace(config.BaseAddress))
            {
                // Uri throws UriFormatException for a relative or malformed address.
                client.BaseAddress = new Uri(config.BaseAddress);
            }

            // configure timeout
            if (config.Timeout != default)
            {
                // Timeout is in seconds: 30 gives a 30-second timeout. Zero keeps the infinite
                // timeout.
                client.Timeout = new TimeSpan(0, 0, config.Timeout);
            }

            return client;
        }


        /// <summary>
        /// configure a http handler with configured properties.
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        protected static HttpClientHandler CreateHandler(IRestClientConfiguration config)
        {
            // Without a config a handler with default settings is returned.
            var handler = new HttpClientHandler();
            if (config == null)
                return handler;

            // add automatic Gzip Decompression.
            if (config.UseGzipAutomaticDecompression)
            {
                // Only GZip is decoded; deflate-compressed responses stay compressed.
                handler.AutomaticDecompression = DecompressionMethods.GZip;
            }

            // add a certificate or bypass https.
            if (config.BypassHttps)
            {
                // BypassHttps takes precedence over UseHttps; in this branch no certificate is
                // loaded from SecurityCertificationPath.
                handler.ClientCertificateOptions = ClientCertificateOption.Manual;
                handler.ServerCertificateCustomValidationCallback = SslBypass.RemoteCertificateValidation;
            }
            else if (config.UseHttps)
            {
                // UseHttps needs a readable certificate file and a matching password;
                // X509Certificate2 throws if either is wrong.
                handler.ClientCertificates.Add(
                    new X509Certificate2(config.SecurityCertificationPath,
                                         config.SecurityCertificationPassword)
                    );
            }

            return handler;
        }

        #endregion

        #region ToString Override

        public override string ToString()
        {
            // May return null, and it creates the client if it does not exist yet.
            return BaseAddress;
        }


        #endregion

        #region Dispose

        /// <summary>
        /// Only managed objects are released; the finalizer path with disposing false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // free managed resources
                handler?.Dispose();
                client?.Dispose();
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~RestClient()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }

        #endregion
    }
}
