/*
 * Reads VMS scenario detail rows from the Mistic database as VmsMessageDetailDto, renaming
 * detailId to Id and orderNumber to logicalUnitId.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioDetailSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
	{
		public VmsMessageScenarioDetailSelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// Parameters.Id fills the {0} placeholder. A value of 0 makes 0 = 0 true and returns
			// the details of every scenario, while 7 returns only scenario 7's rows. Parameters
			// must be assigned before this runs.
			return base.GetExecuteQuery(@"
           	SELECT detailId AS Id
			    ,scenarioId
				,panelId
			    ,moduleId
			    ,message
                ,messageMulti
			    ,layoutRows
			    ,iconRows
			    ,symbolRows
			    ,fontdimRows
			    ,fontSize
			    ,effectType
			    ,orderNumber AS logicalUnitId
			    ,pageIndex
			    ,pageNumber
			    ,timeInterval
                ,imageId
                ,activationTypeId
			FROM dbo.D_VMS_SCENARIO_DETAILS
            WHERE (scenarioId = {0} OR 0 = {0})
            ", Parameters.Id);
		}
	}
}
