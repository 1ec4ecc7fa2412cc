/*
 * Contract for a query that returns StrategyMicrosimulation data for the strategy whose id is set
 * on StrategyId.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    public interface IStrategyMicrosimulationQuery : IQuery<StrategyMicrosimulation>
    {
        int StrategyId { get; set; }
    }
}
