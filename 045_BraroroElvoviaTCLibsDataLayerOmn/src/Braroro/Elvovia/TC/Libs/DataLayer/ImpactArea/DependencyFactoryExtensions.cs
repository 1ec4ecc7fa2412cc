/*
 * Registers the impact-area data layer with the dependency factory. It registers three things: a
 * singleton mapping configuration keyed by its full type name, the Omnia impact-area provider
 * keyed the same way, and an unnamed SelectImpactedArea implementation. It returns the same
 * factory so the call can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ImpactArea;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerImpactArea(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory
                .RegisterTypeAsSingleton<IMapperConfig, ImpactAreaMappings>(typeof(ImpactAreaMappings).FullName);

            dependencyFactory.RegisterType<IImpactAreaProvider, TC.Libs.DataLayer.Omnia.ImpactArea.ImpactAreaProvider>(typeof(TC.Libs.DataLayer.Omnia.ImpactArea.ImpactAreaProvider).FullName);
            dependencyFactory.RegisterType<ISelectImpactedArea, SelectImpactedArea>();

            return dependencyFactory;
        }
    }
}
