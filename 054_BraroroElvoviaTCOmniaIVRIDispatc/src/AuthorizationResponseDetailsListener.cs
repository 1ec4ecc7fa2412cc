/*
 * Endpoint of the TLS channel. InitChannel resolves Host through DNS and connects to Port;
 * Expiration is kept as an unparsed string.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public class AuthorizationResponseDetailsListener
    {
        #region Properties

        [JsonProperty("host")]
        public string Host { get; set; }

        [JsonProperty("port")]
        public int Port { get; set; }

        [JsonProperty("expiration")]
        public string Expiration { get; set; }      

        #endregion
    }
}
