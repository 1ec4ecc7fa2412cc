/*
 * Map matcher: Load supplies nodes, arcs and a maximum arc distance, then Resolve matches a
 * sequence of points to results.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference
{
    public interface IMapMatchingRouter
    {
        bool IsInitialized { get; }

        void Load(int maxArcDistance, IEnumerable<INode> nodes, IEnumerable<IArc> arcs);

        MapMatchingResult[] Resolve(IEnumerable<IGeographyPoint> points);
    }
}
