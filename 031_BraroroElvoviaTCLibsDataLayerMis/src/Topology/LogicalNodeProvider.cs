/*
 * Reads every logical node row through the injected query and converts the rows to LogicalNode
 * models with the mapper.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class LogicalNodeProvider : ILogicalNodeProvider
    {
        private readonly ILogicalNodeSelect select;
        private readonly IMapperResolver mapper;

        /// <summary>
        /// Both dependencies are required; null throws at construction rather than at first use.
        /// </summary>
        public LogicalNodeProvider(ILogicalNodeSelect select, IMapperResolver mapper)
        {
            this.select = select ?? throw new ArgumentNullException(nameof(select));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }
        /// <summary>
        /// Runs the query on each call, so results are not cached.
        /// </summary>
        public IEnumerable<LogicalNode> Select() => mapper.Map<IEnumerable<LogicalNode>>(this.select.Execute());
    }
}
