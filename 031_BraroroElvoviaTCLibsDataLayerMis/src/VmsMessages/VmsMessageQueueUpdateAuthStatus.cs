/*
 * Updates single rows of the VMS queue table D_VMS_VU_QUEUE, matched by uiQueueId = dto.Id. One
 * command writes authStatus, and the other two set isLocked to 1 or 0. Each constructor points the
 * link at the Mistic database. Each GetExecuteQuery registers its named parameters on that link
 * before it returns the SQL that uses them. Every statement also stamps modifyDate with the server
 * time.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    //Update des authStatus im VMS-Queue
    public class VmsMessageQueueVuUpdateAuthStatus : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        /// <summary>
        /// The database is chosen once, at construction, so every query this command builds runs
        /// against Mistic.
        /// </summary>
        public VmsMessageQueueVuUpdateAuthStatus(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }
        /// <summary>
        /// Only Id and AuthStatus are read from the dto. If no row has uiQueueId equal to Id, the
        /// UPDATE changes nothing and raises no error.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);
            link.AddParameter("@AuthStatus", dto.AuthStatus, SqlDbType.Int);

            return @"
                UPDATE dbo.D_VMS_VU_QUEUE
                SET authStatus = @AuthStatus
                    ,modifyDate = GETDATE()
                WHERE uiQueueId = @Id
            ";
        }
    }

    //Sperren eines Eintrags im VMS-Queue (isLocked = 1)
    public class VmsMessageQueueVuUpdateLocked : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageQueueVuUpdateLocked(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }
        /// <summary>
        /// The lock value is fixed in the SQL, so only dto.Id matters. Locking a row that is
        /// already locked just refreshes its modifyDate.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);

            return @"
                UPDATE dbo.D_VMS_VU_QUEUE
                SET isLocked = 1
                    ,modifyDate = GETDATE()
                WHERE uiQueueId = @Id
            ";
        }
    }

    //Entsperren eines Eintrags im VMS-Queue (isLocked = 0)
    public class VmsMessageQueueVuUpdateUnLocked : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageQueueVuUpdateUnLocked(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);

            return @"
                UPDATE dbo.D_VMS_VU_QUEUE
                SET isLocked = 0
                    ,modifyDate = GETDATE()
                WHERE uiQueueId = @Id
            ";
        }
    }
}
