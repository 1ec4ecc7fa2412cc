/*
 * Holds one Kpis row as the KPI select reads it.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi;

public class OptimaKpiDto
{
    public string? GUID { get; set; }
    public string? Description { get; set; }
    public string ExternalId { get; set; } = null!;
}
