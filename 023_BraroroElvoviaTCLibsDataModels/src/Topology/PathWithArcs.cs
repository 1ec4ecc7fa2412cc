/*
 * Flat record joining path, arc and node identifiers with an arc order, X/Y coordinates,
 * cumulative and path lengths, the path GUID and an IsNA flag.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Requests;

namespace Braroro.Elvovia.TC.Libs.DataModels.Topology
{
    public class PathWithArcs
    {
        public long IdArc { get; set; }

        public int ArcOrder { get; set; }

        public long IdNode { get; set; }

        public long IdPath { get; set; }

        public double CoordX { get; set; }

        public double CoordY { get; set; }

        public double CumulativeLength { get; set; }

        public double PathLength { get; set; }

        public string PathGuid { get; set; }

        public bool IsNA { get; set; }
    }
}
