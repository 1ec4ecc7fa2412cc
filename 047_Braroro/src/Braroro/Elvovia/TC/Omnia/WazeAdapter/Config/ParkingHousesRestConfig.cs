using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{
    /// <summary>
    /// Bound to the "OmniaServerGateway.ParkingHousesRest" section; the token is "123" when it sets
    /// none.
    /// </summary>
    [ConfigSectionAttribute("OmniaServerGateway.ParkingHousesRest")]
    public class ParkingHousesRestConfig : RestClientConfiguration, IParkingHousesRestConfig
    {
        public string Token { get; set; } = "123";

        public string EndPointMeasures { get; set; }

        public string EndPointAlarms { get; set; }

        public string AlarmCode { get; set; }

        public string AlarmDescription { get; set; }
    }
}
