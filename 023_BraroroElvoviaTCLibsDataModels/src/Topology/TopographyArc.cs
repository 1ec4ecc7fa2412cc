using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    /// <summary>
    /// An arc with its geometry, as the map matching router loads it.
    /// </summary>
    public class TopographyArc : IArc
    {
        public uint Code { get; set; }

        public IEnumerable<IGeographyPoint> Geometries { get; set; }

        public float Length { get; set; }

        public uint NodeA { get; set; }

        public uint NodeB { get; set; }
    }
}
