/*
 * Reads the per-virtual-unit detail rows of queued VMS messages and adds each queue entry's
 * validity window and priority. Each detail reaches its style module through the panel module it
 * names. It reaches its queue entry through the sent queue id. QueryBase returns the rows as
 * VmsMessageDetailDto, and Parameters must be set before GetExecuteQuery runs.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueDetailVuSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        /// <summary>
        /// The base constructor runs before the passed link's Database is set to Mistic.
        /// </summary>
        public VmsMessageQueueDetailVuSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper) { link.Database = "Mistic"; }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // UiId holds the UI queue id and Id holds the sent queue id, and the filter applies to
            // the UI queue id. With Id = 12 only uiQueueId 12 is kept, while Id = 0 makes 0 = 0
            // true and keeps all rows. A detail is dropped when it lacks a matching queue, panel
            // module, style module or layout.
            return base.GetExecuteQuery(@"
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
            WHERE (VQ.uiQueueId = {0} OR 0 = {0})
            ",
              Parameters.Id);
        }
    }
}
