/*
 * Carries one KPI measurement to write; a null SimulationGroupId selects the simulation that has
 * no group.
 */
using System;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class KpiMeasurementDto {
        public int SimulationId { get; set; }
        public int? SimulationGroupId { get; set; }
        public string ExternalId { get; set; }
        public string MeasurementName { get; set; }
        public DateTime MeasureTime { get; set; }
        public double Value { get; set; }
    }
}
