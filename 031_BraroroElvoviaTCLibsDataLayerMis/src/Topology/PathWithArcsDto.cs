/*
 * Holds one arc entry of a path: its order, node coordinates, cumulative length and total path
 * length.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class PathWithArcsDto
    {
        public string PathGuid { get; set; }
        public long Id_Arc { get; set; }
        public int Arc_Order { get; set; }
        public long Id_Node { get; set; }
        public long Id_Path { get; set; }
        public double Coord_X { get; set; }
        public double Coord_Y { get; set; }
        public double CumulativeLength { get; set; }
        public double PathLength { get; set; }
        public bool IsNA { get; set; }
    }
}
