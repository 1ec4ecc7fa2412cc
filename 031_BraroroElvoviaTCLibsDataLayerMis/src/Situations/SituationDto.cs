/*
 * Holds one row of the SituationSelect query. The nullable properties match columns that can be
 * NULL, including id_arc_vendor, which comes from a LEFT JOIN.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Situations {
    public class SituationDto
    {
        public string GUID { get; set; }
        public int Severity { get; set; }
        public int LocationType { get; set; }
        public int? ArcId { get; set; }
        public double? X { get; set; }
        public double? Y { get; set; }
        public bool? OnBothDir { get; set; }
        public string datexDob { get; set; }
        public string datexPhr { get; set; }
        public int? id_arc_vendor { get; set; }
    }
}
