/*
 * Holds one KPI row: its GUID, description and external id.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class KpiDto {
        public string GUID { get; set; }
        public string Description { get; set; }
        public string ExternalId { get; set; }
    }
}
