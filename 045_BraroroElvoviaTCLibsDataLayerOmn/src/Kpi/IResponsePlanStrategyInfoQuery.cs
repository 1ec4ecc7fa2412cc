/*
 * Contract for a query that returns ResponsePlanStrategyInfo, selected by action set, strategy and
 * service level ids exposed as settable properties.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    public interface IResponsePlanStrategyInfoQuery : IQuery<ResponsePlanStrategyInfo>
    {
        int ActionSetId { get; set; }

        int StrategyId { get; set; }

        int ServiceLevelId { get; set; }
    }
}
