/*
 * Reads node records through the injected INodeSelect query and maps them to Node models via the
 * resolver, following the same select-then-map path as the arc provider.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class NodeProvider : INodeProvider
    {
        private readonly INodeSelect select;
        private readonly IMapperResolver mapper;

        /// <summary>
        /// Null arguments throw ArgumentNullException here, so Select can use both fields without
        /// further checks.
        /// </summary>
        public NodeProvider(INodeSelect select, IMapperResolver mapper)
        {
            this.select = select ?? throw new ArgumentNullException(nameof(select));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.mapper = mapper;
        }

        public IEnumerable<Node> Select() =>
            mapper.Map<IEnumerable<Node>>(select.Execute());
    }
}
