/*
 * One named KPI value measured at a given time for a simulation, which may belong to a simulation
 * group.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Kpi
{
    public class KpiMeasurement
    {
        public Int32 SimulationId { get; set; }
        public Int32? SimulationGroupId { get; set; }
        public String ExternalId { get; set; }
        public String MeasurementName { get; set; }
        public DateTime MeasureTime { get; set; }
        public Double Value { get; set; }

        /// <summary>
        /// Builds one space-separated line of name:value pairs; a null group id, external id or
        /// name prints as empty text.
        /// </summary>
        public override String ToString()
        {
            return $"{nameof(SimulationId)}:{SimulationId} " + $"{nameof(SimulationGroupId)}:{SimulationGroupId} " + "ExternalId:" + ExternalId + " MeasurementName:" + MeasurementName + " " + $"{nameof(MeasureTime)}:{MeasureTime} "
                   + $"{nameof(Value)}:{Value}";
        }
    }
}
