/*
 * Reads VMS status message detail rows from the Mistic database as VmsMessageDetailDto, with each
 * row's panel and panel-module order attached.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageStatusDetailSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
	{
		public VmsMessageStatusDetailSelect(ISqlServerLink link, IMapperResolver mapper)
		  : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		public VmsMessageParameters Parameters { get; set; }

		protected override string GetExecuteQuery()
		{
			// statusId fills both UiId and Id. logicalUnitId comes from the panel module's
			// orderNumber, separate from the detail's own orderNumber. Inner joins drop details
			// whose panel or module is missing; Parameters.Id of 0 returns every status, any other
			// value only that status.
			return base.GetExecuteQuery(@"
            SELECT 
	            S.statusId AS UiId
                , S.statusId AS Id
	            , P.panelId
                , P.styleId
	            , PM.orderNumber AS logicalUnitId
                , D.message
                , D.orderNumber
                , D.pageIndex
                , D.pageNumber
                , D.timeInterval
            FROM D_VMS_STATUS AS S
            INNER JOIN dbo.D_VMS_STATUS_DETAILS as D ON S.statusId = D.statusId
            INNER JOIN dbo.S_VMS_PANELS as P ON D.panelId = P.panelId
            INNER JOIN dbo.S_VMS_PANELMODULES as PM ON D.moduleId = PM.moduleId
            WHERE (S.statusId = {0} OR 0 = {0})
            ", Parameters.Id);
		}
	}
}
