/*
 * Reads the topology network: arcs with their geometry, and nodes, each loaded through its own
 * query and converted by the mapper.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using System;
using System.Collections.Generic;
using Arc = Braroro.Elvovia.TC.Libs.DataModels.Topology.Arc;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class NetworkProvider : INetworkProvider
    {
        private readonly IArcSelect arcSelect;
        private readonly INodeSelect nodeSelect;
        private readonly IMapperResolver mapper;

        /// <summary>
        /// All three dependencies are required and checked at construction.
        /// </summary>
        public NetworkProvider(IArcSelect arcSelect, INodeSelect nodeSelect, IMapperResolver mapper)
        {
            this.arcSelect = arcSelect ?? throw new ArgumentNullException(nameof(arcSelect));
            this.nodeSelect = nodeSelect ?? throw new ArgumentNullException(nameof(nodeSelect));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }
        /// <summary>
        /// Executes the arc query once and maps that same result twice, once into Arc and once into
        /// ArcGeometry. The two lists come from one read of the database.
        /// </summary>
        public (List<Arc> arcs, List<ArcGeometry> arcGeometries) SelectArcs()
        {
            var dtoS = arcSelect.Execute();
            return (this.mapper.Map<List<Arc>>(dtoS), this.mapper.Map<List<ArcGeometry>>(dtoS));
        }
        /// <summary>
        /// Runs the node query on each call and maps the rows to Node models.
        /// </summary>
        public List<Node> SelectNodes() => this.mapper.Map<List<Node>>(nodeSelect.Execute());
    }
}
