/*
 * Groups OAuth, EventsRest and VmsRest settings objects into one read-only gateway configuration.
 */
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    public interface IGatewayConfig
    {
        OAuthConfig OAuthConfig { get; }
        EventsRestConfig EventsRest { get; }
        VmsRestConfig VmsRest { get; }
    }
}
