/*
 * Holds one enabled node row with its coordinates and vendor identifier.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class NodeDto
    {
        public uint Id_Node { get; set; }
        public double Coord_Y { get; set; }
        public double Coord_X { get; set; }
        public string Id_Node_Vendor { get; set; }
    }
}
