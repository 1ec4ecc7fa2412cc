/*
 * Reads paths with their ordered arcs from a stored procedure and maps the rows to PathWithArcs
 * models.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class PathWithArcsProvider : IPathWithArcsProvider
    {
        
        private readonly IPathWithArcSelect select;
        private readonly IMapperResolver mapper;

        public PathWithArcsProvider(IPathWithArcSelect select, IMapperResolver mapper)
        {
            this.select = select ?? throw new ArgumentNullException(nameof(select));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <summary>
        /// Implemented explicitly, so it is callable only through IPathWithArcsProvider. The cast
        /// throws InvalidCastException if the injected select does not also implement
        /// IQuery&lt;PathWithArcsDto&gt;.
        /// </summary>
        IEnumerable<PathWithArcs> IPathWithArcsProvider.Select() => mapper.Map<IEnumerable<PathWithArcs>>(((IQuery<PathWithArcsDto>)this.select).Execute());
    }
}
