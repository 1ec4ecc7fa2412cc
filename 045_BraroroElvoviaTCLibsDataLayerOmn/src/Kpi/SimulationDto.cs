/*
 * Carries one simulation for the upsert and the status update; ExternalId together with GroupId,
 * where null means no group, identifies the row.
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class SimulationDto {
        public int ExternalId { get; set; }
        public int? GroupId { get; set; }
        public SimulationStatus Status { get; set; }
        public bool IsBase { get; set; }
        public string Description { get; set; }
    }
}
