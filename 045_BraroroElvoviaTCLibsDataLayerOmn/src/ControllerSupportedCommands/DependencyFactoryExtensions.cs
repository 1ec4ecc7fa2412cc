/*
 * Chains four registrations onto one dependency factory and returns it, so calls like this can be
 * strung together at startup.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.ControllerSupportedCommands;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerSupportedCommands
{
    /// <summary>
    /// Registers the supported commands mappings, provider and queries with the dependency factory.
    /// </summary>
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerSupportedCommands(this IDependencyFactory dependencyFactory)
        {
            // Keyed by its full type name as a singleton, so several IMapperConfig registrations
            // can exist side by side.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, SupportedCommandsMapping>(typeof(SupportedCommandsMapping).FullName);
            // The provider is registered under the Omnia database constant, so resolving it needs
            // that key.
            dependencyFactory.RegisterType<ISupportedCommandsProvider, SupportedCommandProvider>(Omnia.Constants.Database);

            // The two selects have no key and are resolved by interface alone.
            dependencyFactory.RegisterType<ISupportedCommandSelect, SupportedCommandsSelect>();
            dependencyFactory.RegisterType<ISupportedValueSelect, SupportedValuesSelect>();

            return dependencyFactory;
        }
    }
}
