/*
 * Holds one path row, including attribute columns for its origin and destination logical nodes and
 * its speed limits.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class PathDto
    {
        public int Id_Path { get; set; }
        public string ExternalId { get; set; }
        public string Name { get; set; }
        public float Length { get; set; }
        public string GUID { get; set; }
        public int Id_logicalnode_orig { get; set; }
        public int Id_logicalnode_dest { get; set; }
        public int SpeedMax { get; set; }
        public int SpeedMin { get; set; }
    }
}
