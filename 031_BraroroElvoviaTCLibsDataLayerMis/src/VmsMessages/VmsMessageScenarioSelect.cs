/*
 * Reads VMS scenarios from the Mistic database, skipping those flagged isDeleted, with startPeriod
 * and endPeriod passed through as ValidFrom and ValidTo.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioSelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
	{
		public VmsMessageScenarioSelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// Parameters.Id of 0 returns all non-deleted scenarios; any other value returns at
			// most that scenario's row, and none if it is deleted.
			return base.GetExecuteQuery(@"
           SELECT
                scenarioId as Id
		        ,startPeriod as ValidFrom
		        ,endPeriod as ValidTo
		        ,priority
		        ,disabled
		        ,isDeleted
		        ,isMultiMsg
		        ,isDetailed
		        ,insertExtId
            FROM D_VMS_SCENARIO
            WHERE (scenarioId = {0} OR 0 = {0})
            AND isDeleted=0 
            ", Parameters.Id);
		}
	}
}
