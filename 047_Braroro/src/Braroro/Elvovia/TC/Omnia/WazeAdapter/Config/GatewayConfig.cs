/*
 * Settings bound to the "OmniaServerGateway" section, holding the active events file path, the
 * events REST settings and the map-matching switch and distance.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Omnia.WazeAdapter.Config;

namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{

    [ConfigSection("OmniaServerGateway")]
    public class GatewayConfig : IGatewayConfig
    {
        public string EventsPath { get; set; }
        public EventsRestConfig EventsRest { get; set; }

        public bool EnableMapMapping { get; set; }

        public int MaxArcDistance { get; set; }

    }
}
