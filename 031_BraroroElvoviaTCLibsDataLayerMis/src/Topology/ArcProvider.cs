/*
 * Reads arc records through the injected IArcSelect query and maps them to Arc models via the
 * resolver, so callers of IArcProvider never handle the raw query result.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class ArcProvider : IArcProvider
    {
        private readonly IArcSelect select;
        private readonly IMapperResolver mapper;

        public ArcProvider(IArcSelect select, IMapperResolver mapper)
        {
            this.select = select ?? throw new ArgumentNullException(nameof(select));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <summary>
        /// Each call runs select.Execute again; this class keeps no result between calls.
        /// </summary>
        public IEnumerable<Arc> Select() =>
            mapper.Map<IEnumerable<Arc>>(select.Execute());
    }
}
