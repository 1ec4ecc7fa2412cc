/*
 * Carries one KPI measurement to the insert command, which resolves KpiExternalId to a KpiID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi;

public class OptimaKpiMeasurementDto
{
    public int SimulationID { get; set; }
    public string KpiExternalId { get; set; }
    public int KpiMeasurementId { get; set; }
    public DateTime MeasureTime { get; set; }
    public double Value { get; set; }       
}
