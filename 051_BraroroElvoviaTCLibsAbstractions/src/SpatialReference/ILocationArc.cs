/*
 * A coded road arc for location referencing, carrying its geometry and length, a settable road
 * class and form of way, and an optional bearing.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface ILocationArc
    {
        uint Code { get; }
        IEnumerable<IGeographyPoint> Geometries { get; }
        float Length { get; }
        short FuntionalRoadClass { get; set; }
        short FormOfWay { get; set; }
        int? Bearing { get; set; }
    }
}
