namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft.OAuth2
{
    using Braroro.Elvovia.TC.Libs.Abstractions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuth;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using System;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <typeparam name="TConfig">The type of the configuration.</typeparam>
    /// <typeparam name="TToken">The type of the token.</typeparam>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.Rest.Microsoft.RestClient" />
    public abstract class OAuthBase<TConfig, TToken> : RestClient
        where TConfig : IOAuthConfig
        where TToken : IAccessToken
    {
        #region Properties

        /// <summary>
        /// Gets the configuration provider.
        /// </summary>
        /// <value>
        /// The configuration provider.
        /// </value>
        public Func<TConfig> ConfigurationProvider { get; set; }

        /// <summary>
        /// Gets the configuration, read through the provider on each use.
        /// </summary>
        protected TConfig Config => this.oAuthConfig = this.ConfigurationProvider();

        #endregion Properties        

        #region Fields

        /// <summary>
        /// The execution lock
        /// </summary>
        protected readonly SemaphoreSlim executionLock = new(1, 1);

        /// <summary>
        /// The crypter
        /// </summary>
        protected readonly ICrypter crypter;

        /// <summary>
        /// The o authentication configuration
        /// </summary>
        protected TConfig oAuthConfig;

        /// <summary>
        /// The token handler
        /// </summary>
        protected HttpClientHandler tokenHandler;
        /// <summary>
        /// The token client
        /// </summary>
        protected HttpClient tokenClient;            

        /// <summary>
        /// The last refresh
        /// </summary>
        protected DateTime? lastRefresh;
        /// <summary>
        /// The access token
        /// </summary>
        protected TToken accessToken;

        /// <summary>
        /// Gets the token handler.
        /// </summary>
        /// <value>
        /// The token handler.
        /// </value>
        protected HttpClientHandler TokenHandler => tokenHandler ?? (tokenHandler = this.InitializeTokenHandler());

        /// <summary>
        /// Gets the token client.
        /// </summary>
        /// <value>
        /// The token client.
        /// </value>
        protected HttpClient TokenClient => tokenClient ?? (tokenClient = this.InitializeTokenClient());

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthBase{TConfig, TToken}"/> class.
        /// </summary>
        /// <param name="crypter">The crypter.</param>
        /// <exception cref="System.ArgumentNullException">crypter</exception>
        internal OAuthBase(ICrypter crypter) : base(null)
        {
            // The crypter is required because CheckValue decrypts any value that starts with
            // "Crypted|". The base client is built with null, so its configuration comes from
            // elsewhere.
            this.crypter = crypter ?? throw new ArgumentNullException(nameof(crypter));
        }

        #endregion Constructor

        #region Methods

        #region Implementation RestClient

        /// <summary>
        /// Creates the request asynchronous.
        /// </summary>
        /// <returns></returns>
        public override async Task<IRestRequest> CreateRequestAsync()
        {
            // When OAuth is disabled, the plain base request is returned and no token is fetched.
            if (!this.Config.Enabled)
            {
                return await base.CreateRequestAsync();
            }

            // The token must be present before cloning, because CheckValue replaces "{TOKEN}" with
            // accessToken.Token and would fail on a null token.
            await this.GetAccessTokenAsync();

            return this.CloneRequest(this.Config.NewRequest);
        }
        #endregion    
        
        #region GetToken

        /// <summary>
        /// Gets the access token asynchronous.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="OAuthException">Error on Get Token</exception>
        protected virtual async Task<string> GetAccessTokenAsync()
        {
            try
            {
                // The semaphore admits one caller at a time, so concurrent requests trigger at
                // most one token fetch. The wait sits inside the try, so a throw from the wait
                // itself still reaches the Release in finally.
                await this.executionLock.WaitAsync();

                // A null result means the cached token is still current and is kept unchanged.
                var token = await this.CheckAccessTokenAsync();

                if (token != null)
                {
                    this.accessToken = token;
                    // lastRefresh only records that a token has been fetched, and TokenIsExpired
                    // treats null as expired.
                    this.lastRefresh = Clock.Now;

                    Logger.Debug($"New token, expiration: {this.accessToken.Expiration}");
                }

                return this.accessToken.Token;
            }
            catch (OAuthResponseException)
            {
                // Response errors keep their own type so callers can see the status code; every
                // other failure is wrapped in OAuthException.
                throw;
            }
            catch (Exception ex)
            {
                throw new OAuthException("Error on Get Token", ex);
            }
            finally
            {
                this.executionLock.Release();
            }
        }

        /// <summary>
        /// Checks the access token asynchronous.
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<TToken> CheckAccessTokenAsync()
        {
            if (this.TokenIsExpired())
            {
                // Any expired or missing token leads to a full request for a new one; no
                // refresh-token flow is used.
                return await this.GetTokenAsync();
            }
            return default;
        }

        /// <summary>
        /// Gets the token asynchronous.
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<TToken> GetTokenAsync()
        {
            var newRequest = this.CloneRequest(this.Config.GenerateTokenRequest);

            var strToken = await this.ReadResponseTokenAsync(newRequest);

            return this.DeserializeAccessToken(strToken);
        }
        /// <summary>
        /// Deserializes the access token.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected abstract TToken DeserializeAccessToken(string value);
        /// <summary>
        /// Tokens the is expired.
        /// </summary>
        /// <returns></returns>
        protected virtual bool TokenIsExpired()
        {
            // A null Expiration makes the comparison false, so a token without an expiry is treated
            // as expired and fetched again.
            return accessToken == null || lastRefresh == null || !(accessToken.Expiration > Clock.Now);
        }
        #endregion

        #region Utils     

        /// <summary>
        /// Clones the request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="replacements">The replacements.</param>
        /// <returns></returns>
        protected IRestRequest CloneRequest(IRestRequest request, params (string key, string value)[] replacements)
        {
            // This blocks on the base task with .Result, so the base CreateRequestAsync must not
            // depend on a captured synchronization context.
            var newRequest = base.CreateRequestAsync().Result;

            // Endpoint, headers and parameter values pass through CheckValue; the method and
            // content are copied as they are, with no decryption or substitution.
            newRequest.EndPoint = this.CheckValue(request.EndPoint, replacements);
            newRequest.Method = request.Method;

            if (request.Content != null)
            {
                newRequest.AddContent(request.Content);
            }

            if (request.Headers != null)
            {
                foreach (var h in request.Headers)
                {
                    newRequest.AddHeader(h.Key, this.CheckValue(h.Value, replacements));
                }
            }

            if (request.Parameters != null)
            {
                foreach (var p in request.Parameters)
                {
                    newRequest.AddParameter(p.Key, this.CheckValue(p.Value, replacements));
                }
            }

            return newRequest;
        }

        /// <summary>
        /// Checks the value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="replacements">The replacements.</param>
        /// <returns></returns>
        protected string CheckValue(string value, params (string key, string value)[] replacements)
        {
            if (string.IsNullOrEmpty(value))
            {
                // Null and empty values are returned as they are, so optional headers stay empty.
                return value;
            }

            //Get Decrypted Value
            if (value.StartsWith("Crypted|"))
            {
                // Decryption happens before substitution, so an encrypted value may itself contain
                // "{TOKEN}". For example, "Crypted|abc" passes "abc" to Decrypt.
                value = this.crypter.Decrypt(value.Remove(0, "Crypted|".Length));
            }

            //Replace Token
            if (value.Contains("{TOKEN}"))
            {
                value = value.Replace("{TOKEN}", this.accessToken.Token);
            }

            //Replace Values
            if (replacements != null)
            {
                foreach (var r in replacements)
                {
                    // Replacements apply in array order, so a later key can match text that an
                    // earlier replacement inserted.
                    value = value.Replace(r.key, r.value);
                }
            }

            return value;
        }
        #endregion

        #region Request

        /// <summary>
        /// Reads the response token asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="OAuthResponseException">Content not found</exception>
        /// <exception cref="OAuthResponseException">$"Status Code:'{response.StatusCode}'. Result: {strResponse}"</exception>
        /// <exception cref="Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuthResponseException">Content not found</exception>
        /// <exception cref="Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuthResponseException">$"Status Code:'{response.StatusCode}'. Result: {strResponse}"</exception>
        protected async Task<string> ReadResponseTokenAsync(
            IRestRequest request)
        {
            var response = await SendRequestAsync(this.TokenClient, request);

            // The body is read before the status check so that the error message can include the
            // server's reply.
            var strResponse = response.Content?.ReadAsString();

            if (!response.IsSuccessStatusCode)
            {
                throw new OAuthResponseException($"Status Code:'{response.StatusCode}'. Result: {strResponse}");
            }

            return strResponse ?? throw new OAuthResponseException("Content not found");
        }

        #endregion

        #region Client            

        /// <summary>
        /// Initializes the token handler.
        /// </summary>
        /// <returns></returns>
        protected HttpClientHandler InitializeTokenHandler()
        {
            lock (this.lockObj)
            {
                // The handler is built from GenerateTokenRequest settings, kept apart from the
                // handler used for ordinary requests.
                return this.tokenHandler ?? CreateHandler(this.Config.GenerateTokenRequest);
            }
        }

        /// <summary>
        /// Initializes the token client.
        /// </summary>
        /// <returns></returns>
        protected HttpClient InitializeTokenClient()
        {
            lock (this.lockObj)
            {
                // Reading TokenHandler inside the lock is fine as long as lockObj is reentrant,
                // which a Monitor lock is on the same thread.
                return this.tokenClient ?? CreateClient(this.Config.GenerateTokenRequest, this.TokenHandler);
            }
        }
        #endregion

        #endregion
    }
}
