/*
 * Registers the Omnia pedestrian event parts. The mapping configuration becomes a named singleton,
 * the provider is registered under the key Omnia, and the three query types and the agent are
 * registered without a key.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent
{
    /// <summary>
    /// Dependency factory extensions
    /// </summary>
    internal static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Uses the data layer pedestrian event.
        /// </summary>
        /// <param name="dependencyFactory">The dependency factory.</param>
        /// <returns></returns>
        internal static IDependencyFactory UseDataLayerPedestrianEvent(this IDependencyFactory dependencyFactory)
        {
            // Naming the singleton by its full type name lets several IMapperConfig registrations
            // exist side by side.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, PedestrianEventMapping>(typeof(PedestrianEventMapping).FullName);
            dependencyFactory.RegisterType<IPedestrianProvider, OmniaPedestrianProvider>("Omnia");
            dependencyFactory.RegisterType<ISemaphoreParentColorSelect, OmniaSemaphoreParentColorSelect>();
            dependencyFactory.RegisterType<IIntersectionSelect, OmniaIntersectionSelect>();
            // The agent comes from the shared data layer namespace, not from this Omnia one.
            dependencyFactory.RegisterType<IPedestrianAgent, Libs.DataLayer.PedestrianEvent.PedestrianAgent>();
            dependencyFactory.RegisterType<ISignalGroupTypeSelect, OmniaSignalGroupTypeSelect>();
            return dependencyFactory;
        }
    }
}
