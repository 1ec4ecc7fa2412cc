/*
 * Topology reads: nodes as a list, and arcs with their geometries returned together as one tuple.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Topology
{
    public interface INetworkProvider
    {
        (List<Arc> arcs, List<ArcGeometry> arcGeometries) SelectArcs();
        List<Node> SelectNodes();
    }
}
