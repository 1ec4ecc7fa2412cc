/*
 * Lists the panels assigned to VMS scenarios in the Mistic database, with each panel's styleId and
 * the empathEndpoint from the S_VMS_FEPS row linked by fepId.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioPanelsSelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
	{
		public VmsMessageScenarioPanelsSelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// Filters on Parameters.ScenarioId, not Id, and 0 returns the panels of every
			// scenario. The inner joins drop scenario panels whose panel or FEPS row is missing.
			return base.GetExecuteQuery(@"
            SELECT  
		        SP.scenarioId
		        ,SP.panelId
		        ,SP.priority
			    ,P.styleId
				,F.empathEndpoint
            FROM D_VMS_SCENARIO_PANELS as SP
		    JOIN S_VMS_PANELS as P  
			ON  SP.panelId = P.panelId
			JOIN S_VMS_FEPS as F
			ON P.fepId = F.fepId
            WHERE (scenarioId = {0} OR 0 = {0})
            ", Parameters.ScenarioId);
		}
	}
}
