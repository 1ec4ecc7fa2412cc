/*
 * Wires the topology data layer into the dependency factory: one mapping configuration, then a
 * provider and its query for each area: network, logical nodes, paths and paths with arcs. Each
 * provider turns the rows its query returns into models through the shared mapper. The mapping
 * configuration uses the singleton registration; every other type uses plain registration.
 * Providers and the mapping configuration are keyed by their full type name, while queries are
 * registered unnamed by interface. The same factory is returned so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    internal static class DependencyFactoryExtensions
    {

        internal static IDependencyFactory UseDataLayerTopology(this IDependencyFactory dependencyFactory)
        {
            #region Mappings
            
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, TopologyMappings>(typeof(TopologyMappings).FullName);
            
            #endregion

            #region Network

            dependencyFactory.RegisterType<INetworkProvider, NetworkProvider>(typeof(NetworkProvider).FullName);
            // The network provider's constructor needs both of these queries plus the mapper.
            dependencyFactory.RegisterType<IArcSelect, ArcSelect>();
            dependencyFactory.RegisterType<INodeSelect, NodeSelect>();

            #endregion

            #region Logical Nodes

            dependencyFactory.RegisterType<ILogicalNodeProvider, LogicalNodeProvider>(typeof(LogicalNodeProvider).FullName);
            dependencyFactory.RegisterType<ILogicalNodeSelect, LogicalNodeSelect>();

            #endregion

            #region Paths
            
            dependencyFactory.RegisterType<IPathProvider, PathProvider>(typeof(PathProvider).FullName);
            dependencyFactory.RegisterType<IPathSelect, PathSelect>();

            #endregion

            #region PathWithArcs
            dependencyFactory.RegisterType<IPathWithArcsProvider, PathWithArcsProvider>(typeof(PathWithArcsProvider).FullName);
            // PathWithArcsProvider casts this registration to IQuery<PathWithArcsDto>, so any
            // replacement must implement that interface too.
            dependencyFactory.RegisterType<IPathWithArcSelect, PathWithArcsSelect>();
            #endregion

            return dependencyFactory;
        }      
    }
}
