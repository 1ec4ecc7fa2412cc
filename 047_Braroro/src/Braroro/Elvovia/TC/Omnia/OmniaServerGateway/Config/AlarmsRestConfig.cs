using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    /// <summary>
    /// Binds the OmniaServerGateway.AlarmsRest section. Token is fixed in code and is not read from
    /// that section.
    /// </summary>
    [ConfigSection("OmniaServerGateway.AlarmsRest")]
    public class AlarmsRestConfig : RestClientConfiguration, IAlarmsRestConfig
    {
        public string Token => "123";
        public string EndPointAlarms { get; set; }
    }
}
