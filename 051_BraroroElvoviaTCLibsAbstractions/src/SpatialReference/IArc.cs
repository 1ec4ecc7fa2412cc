/*
 * A coded link between two node codes, with a length and a sequence of geographic points as its
 * geometry.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface IArc
    {
        uint Code { get; }
        IEnumerable<IGeographyPoint> Geometries { get; }
        float Length { get; }
        uint NodeA { get; }
        uint NodeB { get; }
    }
}
