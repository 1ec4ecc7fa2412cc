/*
 * Nested part of the authorization request, holding the security mode and the TLC identifier
 * strings, copied from AuthSecurityMode and TlcIdentifiers.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public class AuthorizationRequestDetails
    {
        #region Properties

        [JsonProperty("securityMode")]
        public string SecurityMode { get; set; }

        [JsonProperty("tlcIdentifiers")]
        public string[] TlcIdentifiers { get; set; }

        #endregion
    }
}
