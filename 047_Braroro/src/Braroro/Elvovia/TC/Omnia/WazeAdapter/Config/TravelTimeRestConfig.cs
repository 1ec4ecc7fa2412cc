using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{
    /// <summary>
    /// Bound to the "OmniaServerGateway.TravelTimeRest" section; the token is read from it as
    /// well, "123" when it sets none.
    /// </summary>
    [ConfigSectionAttribute("OmniaServerGateway.TravelTimeRest")]
    public class TravelTimeRestConfig : RestClientConfiguration, ITravelTimeRestConfig
    {
        public string Token { get; set; } = "123";

        public string EndPointMeasures { get; set; }

    }
}
