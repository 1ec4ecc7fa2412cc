/*
 * Turns each scenario period's start and end times into concrete validity windows anchored on the
 * database server's current date, so a period that wraps past midnight produces two windows.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioPeriodsSelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
	{
		public VmsMessageScenarioPeriodsSelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// Both UNION branches add the time parts to @RefDate. If start is before end, e.g.
			// 08:00 to 18:00, both branches yield today 08:00 to 18:00 and UNION keeps one row. If
			// start is at or after end, e.g. 22:00 to 06:00, they yield today 22:00 to tomorrow
			// 06:00 and yesterday 22:00 to today 06:00. Equal times give two 24-hour windows.
			// periodWeekDay is copied unchanged into both rows, and a ScenarioId of 0 selects all
			// scenarios.
			return base.GetExecuteQuery(@"
            -- ATTENZIONE - I dati vengono preparati prima per problema conversione UTC 
            DECLARE @RefDate as date 
            SET @RefDate = GETDATE()
		    SELECT
			    scenarioId
                ,CAST(@RefDate as DATETIME) + CAST(CAST(startPeriod as time) as DATETIME) as ValidFrom
                ,CASE 
                     WHEN CAST(startPeriod as time) >= CAST(endPeriod as time) THEN  DATEADD(DAY, 1, CAST(@RefDate as DATETIME) + CAST(CAST(endPeriod as time) as DATETIME))
                     ELSE  CAST(@RefDate as DATETIME) + CAST(CAST(endPeriod as time) as DATETIME)
                 END  as ValidTo   
                ,periodWeekDay
            FROM D_VMS_SCENARIO_PERIODS
            WHERE (scenarioId = {0} OR 0 = {0})
		    UNION
		    SELECT
			    scenarioId
			    ,CASE 
                     WHEN CAST(startPeriod as time) >= CAST(endPeriod as time) THEN DATEADD(DAY, -1, CAST(@RefDate as DATETIME) + CAST(CAST(startPeriod as time) as DATETIME))
                     ELSE  CAST(@RefDate as DATETIME) + CAST(CAST(startPeriod as time) as DATETIME)
                 END  as ValidFrom   
                ,CAST(@RefDate as DATETIME) + CAST(CAST(endPeriod as time) as DATETIME) as ValidTo   
                ,periodWeekDay
            FROM D_VMS_SCENARIO_PERIODS
            WHERE (scenarioId = {0} OR 0 = {0})
            ", Parameters.ScenarioId);
		}
	}
}
