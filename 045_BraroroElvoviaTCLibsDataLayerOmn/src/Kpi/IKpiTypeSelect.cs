/*
 * Query contract for KpiTypeDto rows, with an ExternalId string as input.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    public interface IKpiTypeSelect : IQuery<KpiTypeDto>
    {
        string ExternalId { get; set; }
    }
}
