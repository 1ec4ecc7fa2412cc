/*
 * Reads the StrategyId and MicrosimulationId pairs that the microsimulation upsert command stores.
 * The lookup runs against the Omnia database and filters on StrategyId alone.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
	public class StrategyMicrosimulationQuery : QueryBase<StrategyMicrosimulation>, IStrategyMicrosimulationQuery
	{
        public StrategyMicrosimulationQuery(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
		{
            link.Database = "Omnia";
		}

        public int ActionSetId { get; set; }
        public int StrategyId { get; set; }
        public int ServiceLevelId { get; set; }

        protected override string GetExecuteQuery()
        {
            // Only StrategyId is bound, which matches the single @strategyId placeholder in the
            // returned text.
            link.AddParameter("strategyId", StrategyId);

            return "select StrategyId, MicrosimulationId from StrategyMicrosimulationId where strategyId = @strategyId";
        }
    }
}
