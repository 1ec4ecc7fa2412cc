using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    /// <summary>
    /// Binds the OmniaServerGateway.ParkingHousesRest section. Token, the endpoints and alarm
    /// text come from configuration; Token is "123" when it sets none.
    /// </summary>
    [ConfigSection("OmniaServerGateway.ParkingHousesRest")]
    public class ParkingHousesRestConfig : RestClientConfiguration, IParkingHousesRestConfig
    {
        public string Token { get; set; } = "123";
        public string EndPointParkingHouses { get; set; }
        public string EndPointMeasures { get; set; }
        public string EndPointAlarms { get; set; }
        public string EndPointStatus { get; set; }
        public string AlarmCode { get; set; }
        public string AlarmDescription { get; set; }
    }
}
