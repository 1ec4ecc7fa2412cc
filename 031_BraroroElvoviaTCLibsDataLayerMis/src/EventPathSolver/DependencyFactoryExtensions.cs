/*
 * Registers the event-path data-layer types: the mapping config as a named singleton, the provider
 * under its full type name, and the two configuration queries. The queries are injected into
 * EventPathProvider's constructor instead of being resolved at call time. For that reason they
 * must be registered for the provider to be built.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.EventPathSolver
{
    internal static class DependencyFactoryExtensions
    {
        #region internal static methods

        internal static IDependencyFactory UseDataLayerEventPathSolver(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, EventPathMappings>(typeof(EventPathMappings).FullName);

            dependencyFactory.RegisterType<IEventPathProvider, EventPathProvider>(typeof(EventPathProvider).FullName);

            dependencyFactory.RegisterType<IQuery<EventConfigurationEntryDataModel>, EventConfigurationSelect>();
            dependencyFactory.RegisterType<IQuery<EventPathConfigurationEntryDataModel>, EventPathConfigurationSelect>();

            return dependencyFactory;
        }

        #endregion
    }
}
