/*
 * JSON reply of the authorization endpoint, deserialized by GetAuthorizationResponse. InitChannel
 * treats a null or empty Token as failure; otherwise the token is sent as the first datagram once
 * the protocol version is confirmed.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public class AuthorizationResponse
    {
        #region Properties

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("domain")]
        public string Domain { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("protocol")]
        public string Protocol { get; set; }

        [JsonProperty("details")]
        public AuthorizationResponseDetails Details { get; set; }

        #endregion
    }
}
