/*
 * Plain record of a situation: GUID, severity and location type, plus an optional arc id, X/Y
 * values, direction flag and string fields, where the nullable members stay null when absent.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class SituationRecord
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
