/*
 * Query contract for KpiDto rows that takes an array of Guids.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    public interface IKpiSelect : IQuery<KpiDto>
    {
        string[] Guids { get; set; }
    }
}
