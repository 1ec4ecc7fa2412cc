/*
 * Converts Arc records into IArc topography arcs, each given the point list of the ArcGeometry
 * with the same Code. Geometries are keyed by Code first, and ToArray runs the whole conversion
 * inside the call, so a missing geometry throws here and not later during enumeration.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using Arc = Braroro.Elvovia.TC.Libs.DataModels.Topology.Arc;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    public class ArcNetwork
    {
        /// <param name="arcs"></param>
        /// <param name="arcGeometries"></param>
        /// <returns></returns>
        public static IEnumerable<IArc> ToTopographyArcs(IEnumerable<Arc> arcs, IEnumerable<ArcGeometry> arcGeometries)
        {
            // ToDictionary throws ArgumentException if two geometries share a Code.
            var geo = arcGeometries.ToDictionary(x => x.Code);

            return arcs.Select(a =>
            {
                var arc = new TopographyArc
                {
                    Code = a.Code,
                    Length = a.Length,
                    NodeA = a.NodeA,
                    NodeB = a.NodeB
                };

                // One arc without a geometry fails the whole call, while geometries that match no
                // arc are ignored.
                if (!geo.TryGetValue(a.Code, out var g))
                    throw new ArgumentException($"Arc {a.Code} not found on arc geometries", nameof(arcGeometries));

                arc.Geometries = g.Geometries;
                    return arc;
            }).ToArray();
        }
        
    }
}
