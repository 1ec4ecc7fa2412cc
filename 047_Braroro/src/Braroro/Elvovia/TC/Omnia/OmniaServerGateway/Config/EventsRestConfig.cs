/*
 * Holds the configured request definitions for the events endpoints. GetSendRequest picks the one
 * used for sending: SendUntrusted when trusted is false, Send otherwise.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    public class EventsRestConfig : RestClientConfiguration
    {
        public RestRequest Get { get; set; }
        public RestRequest GetAll { get; set; }
        public RestRequest Close { get; set; }
        public RestRequest GetAllDatexII { get; set; }

        public RestRequest Send { get; set; }
        public RestRequest SendUntrusted { get; set; }

        public RestRequest GetSendRequest(bool trusted)
        {
            if (!trusted)
            {
                return SendUntrusted;
            }
            return Send;
        }
    }
}
