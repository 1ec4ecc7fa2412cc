using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    /// <summary>
    /// Binds the OmniaServerGateway.TravelTimeRest section. Token is fixed in code and is not read
    /// from that section.
    /// </summary>
    [ConfigSection("OmniaServerGateway.TravelTimeRest")]
    public class TravelTimeRestConfig : RestClientConfiguration, ITravelTimeRestConfig
    {
        public string Token => "123";
        public string EndPointMeasures { get; set; }
    }
}
