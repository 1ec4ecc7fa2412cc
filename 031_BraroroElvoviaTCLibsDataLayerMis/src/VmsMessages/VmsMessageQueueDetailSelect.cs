/*
 * Loads the page-level details of queued sign messages from Mistic. Each detail is joined to its
 * layout, to its style module through the panel module, and to its D_VMS_QUEUE entry, which
 * supplies validity and priority. QueryBase maps each row to VmsMessageDetailDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages;

    public class VmsMessageQueueDetailSelect : QueryBase<VmsMessageDetailDto>
    {
        public VmsMessageQueueDetailSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            // UiId is the per-unit uiQueueId, while Id is queueIdSent, the D_VMS_QUEUE key. The
            // inner join on queueIdSent drops any entry whose value is NULL or has no match in
            // D_VMS_QUEUE. Here styleId comes from the layout rather than from a library row.
            return @"
              SELECT VQ.uiQueueId AS UiId
				, VQ.queueIdSent AS Id
		        , LY.styleId
                , SM.styleModuleId
	            , SM.orderNumber AS logicalUnitId
                , LY.layoutId
	            , LY.layoutFileXml
	            , LY.useLayoutAsStyle
	            , D.virtualUnitId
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
				, D.moduleId
				, Q.validFrom
				, Q.validTo
				, Q.priority
            FROM D_VMS_VU_QUEUE AS VQ
            INNER JOIN dbo.D_VMS_VU_QUEUE_DETAILS as D ON VQ.uiQueueId = D.uiQueueId
	        INNER JOIN dbo.S_VMS_LAYOUTS as LY ON D.layoutId = LY.layoutId
	        INNER JOIN dbo.S_VMS_PANELMODULES as PM ON D.moduleId = PM.moduleId
            INNER JOIN dbo.S_VMS_STYLEMODULES as SM ON PM.styleModuleId = SM.styleModuleId
			INNER JOIN dbo.D_VMS_QUEUE as Q ON VQ.queueIdSent = Q.queueId
            ";
        }
    }
}
