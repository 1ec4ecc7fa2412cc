/*
 * Reads the virtual-unit default message rows of VMS scenarios from the Mistic database as
 * VmsMessageDetailDto, with each row's layout file and style module attached.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioVuDefaultSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
	{
		public VmsMessageScenarioVuDefaultSelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// scenarioId is returned three times, as UiId, Id and scenarioId. logicalUnitId comes
			// from the style module's orderNumber while D.orderNumber is returned as-is, and
			// virtualUnitId comes from virtualUnitOrderNumber. Inner joins drop rows whose layout
			// or style module is missing; Parameters.Id of 0 returns every scenario's rows.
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
	        INNER JOIN dbo.D_VMS_SCENARIO_VU_DEFAULT as D ON S.scenarioId = D.scenarioId
	        INNER JOIN dbo.S_VMS_LAYOUTS as LY ON D.layoutId = LY.layoutId
	        INNER JOIN dbo.S_VMS_STYLEMODULES as SM ON D.styleModuleId = SM.styleModuleId
            WHERE (S.scenarioId = {0} OR 0 = {0})
            ", Parameters.Id);
		}
	}
}
