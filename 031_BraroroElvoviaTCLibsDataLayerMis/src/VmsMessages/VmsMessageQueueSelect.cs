/*
 * Lists every D_VMS_VU_QUEUE row from Mistic as a VmsMessageDto, with its panel, validity window,
 * priority, insert origin and state flags.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages;

    public class VmsMessageQueueSelect : QueryBase<VmsMessageDto>
    {
        public VmsMessageQueueSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// There is no WHERE clause, so expired, deleted, sent and locked entries all come back,
        /// and callers must filter on the flag columns. Id here is uiQueueId, which the queue
        /// detail query returns as UiId.
        /// </summary>
        protected override string GetExecuteQuery() => @"
            SELECT
                uiQueueId AS Id
                ,panelId
                ,statusType
                ,priority
                ,insertType
                ,insertExtId
                ,insertBy
                ,validFrom
                ,validTo
                ,authStatus
                ,isExpired
                ,isDeleted
                ,isSent
                ,isLocked
              FROM D_VMS_VU_QUEUE
            ";
    }
}
