/*
 * Upserts the microsimulation assigned to a strategy in the Omnia table StrategyMicrosimulationId.
 * A single MERGE keyed on StrategyId updates the matching row or inserts a new one, so repeating
 * the call for the same strategy replaces its MicrosimulationId rather than adding a row.
 * LastUpdate is stamped from the server clock through getdate().
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
	public class StrategyMicrosimUpdateCmd : CommandBase<StrategyMicrosimulation>
	{
        public StrategyMicrosimUpdateCmd(ISqlServerLink link)
			: base(link)
		{
            link.Database = "Omnia";
		}

        protected override string GetExecuteQuery(StrategyMicrosimulation dto)
        {
            link.AddParameter("microsimulationId", dto.MicrosimulationId);

            // StrategyId is written into the SQL text through string.Format, while
            // MicrosimulationId is bound as a parameter. Because string.Format parses this text,
            // any literal brace added to the SQL must be doubled.
            return string.Format(
                @"

				declare @now datetime = getdate();
	  
				merge [dbo].[StrategyMicrosimulationId] as target
                using (
	                select 
	                {0} as StrategyId, 
                    @microsimulationId as MicrosimulationId,
	                @now as LastUpdate
                )
                as source 
                on target.StrategyId = source.StrategyId
                when matched then
                    update set MicrosimulationId = source.MicrosimulationId, LastUpdate = source.LastUpdate
                when not matched then
				    insert
						(StrategyId
						,MicrosimulationId
						,LastUpdate)
					values (
						source.StrategyId, 
						source.MicrosimulationId, 
						source.LastUpdate);"
                    , dto.StrategyId);
        }

	}
}
