/*
 * Declares read operations for network topology: arcs returned together with their geometries as
 * one tuple, plus nodes, logical nodes and paths.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Topology
{
    public interface ITopologyAgent
    {
        (List<Arc>, List<ArcGeometry>) SelectArcs();
        List<Node> SelectNodes();
        List<LogicalNode> SelectLogicalNodes();
        List<Path> SelectPaths();
        List<PathWithArcs> SelectPathWithArcs();
    }
}
