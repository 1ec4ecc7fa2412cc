/*
 * Holds one row read from the logical node table.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    public class LogicalNodeDto
    {
        public int Id_logicalnode { get; set; }
        public string Description { get; set; }
        public float Latitude { get; set; }
        public float Longitude { get; set; }
        public string GUID { get; set; }
        public int Id_Zone { get; set; }
    }
}
