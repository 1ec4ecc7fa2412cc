namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft.OAuth2
{
    using Newtonsoft.Json.Linq;
    using Braroro.Elvovia.TC.Libs.Abstractions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuth;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using System.Linq;

    /// <seealso cref="Braroro.Elvovia.TC.Libs.Rest.Microsoft.OAuth2.OAuthBase{IOAuthConfig, AccessToken}" />
    /// <seealso cref="IRestClient" />
    internal class OAuthRestClient : OAuthBase<IOAuthConfig, AccessToken>, IOAuthRestClient
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthRestClient"/> class.
        /// </summary>
        /// <param name="crypter">The crypter.</param>
        internal OAuthRestClient(ICrypter crypter) : base(crypter) { }
        #endregion

        #region Implementation
        /// <summary>
        /// Deserializes the access token.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected override AccessToken DeserializeAccessToken(string value)
        {           
            // FirstOrDefault yields null when TokenPath matches nothing, which leaves the token
            // invalid.
            var at = new AccessToken
            {
                Token = RestSerializer.ReadJson<string>(value, this.Config.GenerateTokenRequest.TokenPath).FirstOrDefault()
            };

            if (string.IsNullOrWhiteSpace(this.Config.GenerateTokenRequest.ExpirationPath)) return at;

            var lExpires = RestSerializer.ReadJson<long>(value, this.Config.GenerateTokenRequest.ExpirationPath).FirstOrDefault();

            // A missing or zero expiry leaves Expiration null, so the token is treated as expired
            // and fetched again on the next request.
            if (lExpires == default) return at;

            switch (this.Config.GenerateTokenRequest.ExpirationType)
            {
                case ExpirationType.UnixMillisecondsTotal:

                    // For example, 1700000000000 milliseconds since the epoch is converted to a
                    // DateTime.
                    at.Expiration = lExpires.UnixTimeToDateTime(UnitTimeUnit.ms);

                    break;

                case ExpirationType.UnixSecondsTotal:

                    at.Expiration = lExpires.UnixTimeToDateTime(UnitTimeUnit.s);

                    break;

                case ExpirationType.SecondsTotal:

                    // A relative lifetime counts from when the reply is parsed, so for example
                    // 3600 gives Clock.Now plus one hour.
                    at.Expiration = Clock.Now.AddSeconds(lExpires);

                    break;

                default:

                    // Unknown expiration types are treated as relative seconds.
                    at.Expiration = Clock.Now.AddSeconds(lExpires);

                    break;
            }

            return at;
        }
        #endregion
    }
}
