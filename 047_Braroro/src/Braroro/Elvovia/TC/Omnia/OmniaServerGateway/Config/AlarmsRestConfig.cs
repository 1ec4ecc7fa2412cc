using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    /// <summary>
    /// Binds the OmniaServerGateway.AlarmsRest section. Token is read from that section, "123"
    /// when it sets none.
    /// </summary>
    [ConfigSection("OmniaServerGateway.AlarmsRest")]
    public class AlarmsRestConfig : RestClientConfiguration, IAlarmsRestConfig
    {
        public string Token { get; set; } = "123";
        public string EndPointAlarms { get; set; }
    }
}
