using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    /// <summary>
    /// Binds the OmniaServerGateway.CamerasRest section. Token is fixed in code and is not read
    /// from that section.
    /// </summary>
    [ConfigSection("OmniaServerGateway.CamerasRest")]
    public class CamerasRestConfig : RestClientConfiguration, ICamerasRestConfig
    {
        public string Token => "123";
        public string EndPoint { get; set; }
    }
}
