/*
 * Reads VMS queue entries joined with their panel and that panel's FEP row, so each result also
 * carries the FEP's empathEndpoint. uiQueueId is aliased to Id to match VmsMessageDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    //select aus den VMS-Queue
    public class VmsMessageQueueVuSelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
    {
        public VmsMessageQueueVuSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }
        /// <summary>
        /// Parameters must be set before the query is built, because GetExecuteQuery reads
        /// Parameters.Id and a null value throws.
        /// </summary>
        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // With Id 0, the test 0 = 0 is true for every row, so all queue entries are returned.
            // With Id 42, only the row whose uiQueueId is 42 is returned. The inner joins drop any
            // queue row whose panel or FEP row is missing.
            return base.GetExecuteQuery(@"
            SELECT
                VQ.uiQueueId AS Id
                ,VQ.panelId
                ,VQ.statusType
                ,VQ.priority
                ,VQ.insertType
                ,VQ.insertExtId
                ,VQ.insertBy
                ,VQ.validFrom
                ,VQ.validTo
                ,VQ.authStatus
                ,VQ.isExpired
                ,VQ.isDeleted
                ,VQ.isSent
                ,VQ.isLocked
                ,VQ.strategyId
                ,VQ.libraryId
				,F.empathEndpoint
                ,VQ.activationTypeId
            FROM D_VMS_VU_QUEUE VQ
			INNER JOIN
			S_VMS_PANELS P ON VQ.panelId=P.panelId
			INNER JOIN 
			S_VMS_FEPS F ON P.fepId = F.fepId
            WHERE (uiQueueId = {0} OR 0 = {0})
            "
            , Parameters.Id
            );
        }
    }
}
