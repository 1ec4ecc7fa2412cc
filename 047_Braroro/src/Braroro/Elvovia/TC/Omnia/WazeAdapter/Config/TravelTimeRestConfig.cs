using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{
    /// <summary>
    /// Bound to the "OmniaServerGateway.TravelTimeRest" section; the token is fixed in code.
    /// </summary>
    [ConfigSectionAttribute("OmniaServerGateway.TravelTimeRest")]
    public class TravelTimeRestConfig : RestClientConfiguration, ITravelTimeRestConfig
    {
        public string Token { get { return "123"; } }

        public string EndPointMeasures { get; set; }

    }
}
