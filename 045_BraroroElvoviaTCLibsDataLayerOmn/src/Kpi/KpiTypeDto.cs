/*
 * Carries the KPI type name read by the type lookup query.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class KpiTypeDto {
        public string Name { get; set; }
    }
}
