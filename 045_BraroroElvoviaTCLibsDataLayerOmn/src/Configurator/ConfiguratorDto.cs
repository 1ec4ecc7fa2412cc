/*
 * Holds one configuration value returned by the network parameter query.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Configurator
{
    public class ConfiguratorDto
    {
        public string Parameter { get; set; }
    }
}
