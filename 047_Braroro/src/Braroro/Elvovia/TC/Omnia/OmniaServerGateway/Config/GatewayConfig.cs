/*
 * Binds the OmniaServerGateway section, grouping the OAuth settings with the events and VMS REST
 * request definitions.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    [ConfigSection("OmniaServerGateway")]
    public class GatewayConfig : IGatewayConfig
    {
        public OAuthConfig OAuthConfig { get; set; }
        public EventsRestConfig EventsRest { get; set; }
        public VmsRestConfig VmsRest { get; set; }
    }
}
