/*
 * Reads the full content of virtual-unit queue entries, one by uiQueueId or all when Id is 0. Each
 * detail row is joined to its layout, panel module and style module and mapped to
 * VmsMessageDetailDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueVuDetailSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        public VmsMessageQueueVuDetailSelect(
            ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Must be assigned before execution; only Id is read, and 0 selects every entry.
        /// </summary>
        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // Inner joins drop detail rows whose layout, panel module or style module is missing.
            // The queue and pre-queue joins are outer joins, so validFrom, validTo, priority and
            // preQueueId are NULL when queueIdSent matches no queue row. An entry that two
            // pre-queue rows point to returns each detail twice. uiQueueId comes back as UiId,
            // queueIdSent as Id, and SM.orderNumber as logicalUnitId.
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
				, D.moduleId
				, Q.validFrom
				, Q.validTo
				, Q.priority
                , PQ.preQueueId
                , VQ.panelId
                , VQ.activationTypeId
            FROM D_VMS_VU_QUEUE AS VQ
            INNER JOIN dbo.D_VMS_VU_QUEUE_DETAILS as D ON VQ.uiQueueId = D.uiQueueId
	        INNER JOIN dbo.S_VMS_LAYOUTS as LY ON D.layoutId = LY.layoutId
	        INNER JOIN dbo.S_VMS_PANELMODULES as PM ON D.moduleId = PM.moduleId
            INNER JOIN dbo.S_VMS_STYLEMODULES as SM ON PM.styleModuleId = SM.styleModuleId
			LEFT OUTER JOIN dbo.D_VMS_QUEUE as Q ON VQ.queueIdSent = Q.queueId
			LEFT JOIN dbo.D_VMS_PRE_QUEUE as PQ ON VQ.uiQueueId = PQ.queueIdSent
            WHERE (VQ.uiQueueId = {0} OR 0 = {0})
            ", Parameters.Id);
        }
    }
}
