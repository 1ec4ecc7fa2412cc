/*
 * Reads active pre-queue headers, one by id or all of them, into VmsMessageDto, with preQueueId
 * exposed as Id.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueuePreQueueSelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
    {
        public VmsMessageQueuePreQueueSelect(
            ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Must be assigned before execution; only Id is read.
        /// </summary>
        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // With Id 0 the test 0 = {0} is true, so every row that is neither expired nor deleted
            // comes back. With Id 42 only preQueueId 42 comes back, and nothing does if that row
            // is expired or deleted.
            return base.GetExecuteQuery(@"
            SELECT 
                preQueueId as Id
                ,panelId
                ,statusType
                ,priority
                ,insertType
                ,insertExtId
                ,insertBy
                ,insertDate
                ,modifyDate
                ,validFrom
                ,validTo
                ,authStatus
                ,isExpired
                ,isDeleted
                ,isSent
                ,queueIdSent
                ,isLocked
                ,strategyId
                ,libraryId
				,activationTypeId
            FROM D_VMS_PRE_QUEUE
            WHERE (preQueueId = {0} OR 0 = {0})
            AND   isExpired = 0
            AND   isDeleted = 0

            ", Parameters.Id);
        }
    }
}
