/*
 * Reads the default virtual-unit message rows of VMS scenarios. Each scenario is joined to its
 * default details and, through those, to layouts and style modules. QueryBase returns the rows as
 * VmsMessageDetailDto. Parameters.Id is read when the query text is built, so Parameters must be
 * set first.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageScenarioDefaultVuSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        /// <summary>
        /// The base constructor runs before the link's Database is set to Mistic.
        /// </summary>
        public VmsMessageScenarioDefaultVuSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper) { link.Database = "Mistic"; }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // UiId, Id and scenarioId all carry the scenario id, and styleId comes from the
            // default row rather than the layout. With Id = 4 only scenario 4 is returned, and Id
            // = 0 returns every scenario. The inner joins drop defaults without a layout or style
            // module.
            return base.GetExecuteQuery(@"
			SELECT 
		        S.scenarioId AS UiId
		        , S.scenarioId AS Id
				, S.scenarioId
		        , D.styleId
		        , SM.styleModuleId
		        , SM.orderNumber AS logicalUnitId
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
	        INNER JOIN dbo.D_VMS_SCENARIO_VU_DEFAULT as D ON S.scenarioId = D.scenarioId
	        INNER JOIN dbo.S_VMS_LAYOUTS as LY ON D.layoutId = LY.layoutId
	        INNER JOIN dbo.S_VMS_STYLEMODULES as SM ON D.styleModuleId = SM.styleModuleId
            WHERE (S.scenarioId = {0} OR 0 = {0})
            ",
              Parameters.Id);
        }
    }
}
