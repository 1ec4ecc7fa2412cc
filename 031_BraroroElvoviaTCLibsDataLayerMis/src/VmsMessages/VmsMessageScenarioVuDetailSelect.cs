/*
 * Reads the virtual-unit detail message rows of VMS scenarios from the Mistic database as
 * VmsMessageDetailDto, adding the panel, its style, the panel module and the layout for each row.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioVuDetailSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
	{
		public VmsMessageScenarioVuDetailSelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// styleId comes from the panel, and styleModuleId and logicalUnitId come from the
			// panel module row found via D.moduleId. A detail row is dropped if its panel, panel
			// module or layout is missing; Parameters.Id of 0 returns all scenarios.
			return base.GetExecuteQuery(@"
            SELECT 
				S.scenarioId AS UiId
				, S.scenarioId AS Id
				, S.scenarioId
				, P.panelId
				, PM.moduleId
				, P.styleId
				, PM.styleModuleId
				, PM.orderNumber AS logicalUnitId
				, LY.layoutId
				, LY.layoutFileXml
				, LY.useLayoutAsStyle
				, D.virtualUnitOrderNumber AS virtualUnitId
				, D.message
				, D.messageMulti
				, D.layoutRows
				, D.iconRows
				, D.symbolRows
				, D.fontdimRows
				, D.fontSize
				, D.effectType
				, D.orderNumber
				, D.pageIndex
				, D.pageNumber
				, D.timeInterval
				, D.activationTypeId
			FROM D_VMS_SCENARIO AS S
			INNER JOIN dbo.D_VMS_SCENARIO_VU_DETAILS as D ON S.scenarioId = D.scenarioId
			INNER JOIN dbo.S_VMS_PANELS as P ON D.panelId = P.panelId
			INNER JOIN dbo.S_VMS_PANELMODULES as PM ON D.moduleId = PM.moduleId
			INNER JOIN dbo.S_VMS_LAYOUTS as LY ON D.layoutId = LY.layoutId
            WHERE (S.scenarioId = {0} OR 0 = {0})
            ", Parameters.Id);
		}
	}
}
