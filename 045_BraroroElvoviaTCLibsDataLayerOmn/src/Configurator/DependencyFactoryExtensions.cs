/*
 * Registers the configurator mappings, provider and network parameter query with the dependency
 * factory, then returns the factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Configuration;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Configurator
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerConfigurator(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ConfiguratorMappings>(typeof(ConfiguratorMappings).FullName);

            dependencyFactory.RegisterType<IConfiguratorProvider, ConfiguratorProvider>("Omnia");
            // This string must match the name that ConfiguratorProvider passes to Resolve.
            dependencyFactory.RegisterType<IConfiguratorSelect, ConfiguratorSelectNetworkParameter>("ConfiguratorSelectNetworkParameter");
            
            return dependencyFactory;
        }
    }
}
