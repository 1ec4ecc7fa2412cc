/*
 * Query for a KPI type name, optionally narrowed by a KPI's ExternalId.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    public interface IOptimaKpiTypeSelect : IQuery<OptimaKpiTypeDto>
    {
        string ExternalId { get; set; } 
    }
}
