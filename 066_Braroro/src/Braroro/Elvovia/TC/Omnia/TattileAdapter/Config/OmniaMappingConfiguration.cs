using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    [ConfigSection("OmniaMapping")]
    public class OmniaMappingConfiguration : IOmniaMappingConfiguration
    {
        public string DeviceType { get; set; }
    }
}
