/*
 * Settings returned with the authorization token, deserialized as part of AuthorizationResponse.
 * The adapter reads only Listener, to choose the host and port of the TLS channel. The timeouts
 * and durations stay raw strings, while the two limits are integers, so a JSON value that is not a
 * number there makes deserialization fail and GetAuthorizationResponse returns its empty fallback.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public class AuthorizationResponseDetails
    {
        #region Properties

        [JsonProperty("securityMode")]
        public string SecurityMode { get; set; }

        [JsonProperty("tlcIdentifiers")]
        public string[] TlcIdentifiers { get; set; }

        [JsonProperty("listener")]
        public AuthorizationResponseDetailsListener Listener { get; set; }

        [JsonProperty("keepAliveTimeout")]
        public string KeepAliveTimeout { get; set; }

        [JsonProperty("clockDiffLimit")]
        public string ClockDiffLimit { get; set; }

        [JsonProperty("clockDiffLimitDuration")]
        public string ClockDiffLimitDuration { get; set; }

        [JsonProperty("payloadRateLimit")]
        public int PayloadRateLimit { get; set; }

        [JsonProperty("payloadRateLimitDuration")]
        public string PayloadRateLimitDuration { get; set; }

        [JsonProperty("payloadThroughputLimit")]
        public int PayloadThroughputLimit { get; set; }

        [JsonProperty("payloadThroughputLimitDuration")]
        public string PayloadThroughputLimitDuration { get; set; }

        #endregion
    }
}
