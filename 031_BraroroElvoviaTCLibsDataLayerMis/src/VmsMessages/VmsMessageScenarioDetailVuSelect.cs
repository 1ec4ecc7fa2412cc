/*
 * Reads the panel-specific virtual-unit message rows of VMS scenarios, joining each detail to its
 * panel, panel module and layout. QueryBase returns the rows as VmsMessageDetailDto once
 * Parameters is set.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageScenarioDetailVuSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        /// <summary>
        /// The base constructor runs before the link's Database is set to Mistic.
        /// </summary>
        public VmsMessageScenarioDetailVuSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper) { link.Database = "Mistic"; }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // The style module and logical unit come from the panel module rather than a style
            // module table, and styleId comes from the panel. With Id = 3 only scenario 3 is kept,
            // and Id = 0 keeps every scenario.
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
			FROM D_VMS_SCENARIO AS S
			INNER JOIN dbo.D_VMS_SCENARIO_VU_DETAILS as D ON S.scenarioId = D.scenarioId
			INNER JOIN dbo.S_VMS_PANELS as P ON D.panelId = P.panelId
			INNER JOIN dbo.S_VMS_PANELMODULES as PM ON D.moduleId = PM.moduleId
			INNER JOIN dbo.S_VMS_LAYOUTS as LY ON D.layoutId = LY.layoutId
            WHERE (S.scenarioId = {0} OR 0 = {0})
            ",
              Parameters.Id);
        }
    }
}
