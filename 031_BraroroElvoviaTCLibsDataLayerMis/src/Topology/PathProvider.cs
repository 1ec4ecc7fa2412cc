/*
 * Reads every path through the injected query and converts the rows to Path models with the
 * mapper.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class PathProvider : IPathProvider
    {

        private readonly IPathSelect select;
        private readonly IMapperResolver mapper;

        /// <summary>
        /// Both dependencies are required; a null argument throws ArgumentNullException.
        /// </summary>
        public PathProvider(IPathSelect select, IMapperResolver mapper)
        {
            this.select = select ?? throw new ArgumentNullException(nameof(select));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            
            this.mapper = mapper;
        }

        /// <summary>
        /// The query runs again on every call; nothing is cached.
        /// </summary>
        public IEnumerable<Path> Select() => mapper.Map<IEnumerable<Path>>(this.select.Execute());
    }
}
