/*
 * Lists unlocked virtual-unit queue entries that have at least one detail row and are still valid,
 * returning uiQueueId as Id with the panel and insert type.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueRecoverySelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
    {
        public VmsMessageQueueRecoverySelect(
            ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Required by the shared interface; this query reads none of its values.
        /// </summary>
        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // The first branch takes entries linked to a queue row that is active, has a future
            // validTo and has a NULL or empty imageId. The second takes entries whose queueIdSent
            // is zero or less, and checks the entry's own flags and validTo instead. Both skip
            // entries inserted in the last 30 seconds unless insertType is 9. UNION merges entries
            // that both branches find.
            return base.GetExecuteQuery(@"
            SELECT DISTINCT VU.uiQueueId as Id, VU.panelId, VU.insertType
            FROM D_VMS_VU_QUEUE VU
            INNER JOIN D_VMS_QUEUE Q ON VU.queueIdSent = Q.queueId
            INNER JOIN D_VMS_VU_QUEUE_DETAILS VUD ON VU.uiQueueId = VUD.uiQueueId
            WHERE VU.isLocked = 0
			AND ISNULL(Q.imageId, '') = ''
            AND Q.isDeleted = 0
            AND Q.isExpired = 0
            AND Q.validTo > GETDATE()
            -- Get records 30 seconds older. Not for Combined message (insertType = 9)
			AND (VU.insertDate < DATEADD(second, -30, GETDATE()) OR
				 VU.insertType = 9)

            UNION 

            SELECT DISTINCT VU.uiQueueId as Id, VU.panelId, VU.insertType
            FROM D_VMS_VU_QUEUE VU
            INNER JOIN D_VMS_VU_QUEUE_DETAILS VUD ON VU.uiQueueId = VUD.uiQueueId
            WHERE VU.isLocked = 0
			AND VU.queueIdSent <=0
            AND VU.isDeleted = 0
            AND VU.isExpired = 0
            AND VU.validTo > GETDATE()
            -- Get records 30 seconds older. Not for Combined message (insertType = 9)
			AND (VU.insertDate < DATEADD(second, -30, GETDATE()) OR
				 VU.insertType = 9)
            ");
        }
    }
}
