/*
 * Registers the situation data layer. SituationMappings is registered as a singleton
 * IMapperConfig, and SituationProvider is registered as ISituationProvider, both named by their
 * full type names. SituationSelect is registered as an unnamed ISituationSelect.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.Situation;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Situations
{
    static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerSituations(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<Abstractions.Mapping.IMapperConfig, SituationMappings>(typeof(SituationMappings).FullName);
            dependencyFactory.RegisterType<ISituationProvider, SituationProvider>(typeof(SituationProvider).FullName);
            dependencyFactory.RegisterType<ISituationSelect, SituationSelect>();
            return dependencyFactory;
        }
    }
}
