/*
 * REST settings for the events server, with separate endpoints for trusted and untrusted sends
 * plus get endpoints. GetSendEventsEndpoint returns TrustedEndPoint when trusted is true and
 * UntrustedEndPoint otherwise.
 */
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{
    public class EventsRestConfig : RestClientConfiguration
    {
        public string TrustedEndPoint { get; set; }

        public string UntrustedEndPoint { get; set; }

        public string GetEndPoint { get; set; }

        public string Language { get; set; }

        public string CreatorUserName { get; set; }

        public string Version { get; set; }

        public string GetDatexIIEndPoint { get; set; }

        public string GetSendEventsEndpoint(bool trusted)
        {
            if (!trusted)
                return UntrustedEndPoint;

            return TrustedEndPoint;
        }
    }
}
