/*
 * A settable config class marked for the Microservice section and exposed through
 * IMicroserviceConfig.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.MicroserviceChassis.Config
{
    [ConfigSection("Microservice")]
    public class MicroserviceConfig : IMicroserviceConfig
    {
        public SerializationType SerializationType { get; set; }
    }
}
