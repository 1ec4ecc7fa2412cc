/*
 * JSON body posted to the authorization endpoint. CreateAuthorizationRequest fills domain, type,
 * protocol and details from the adapter configuration before each channel setup.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public class AuthorizationRequest
    {
        #region Properties

        [JsonProperty("domain")]
        public string Domain { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("protocol")]
        public string Protocol { get; set; }

        [JsonProperty("details")]
        public AuthorizationRequestDetails Details { get; set; }      

        #endregion
    }
}
