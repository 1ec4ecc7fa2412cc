/*
 * Marks one pre-queue row expired and stamps modifyDate, keeping the row so reads that filter on
 * isExpired = 0 skip it.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueuePreQueueUpdateExpiry : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageQueuePreQueueUpdateExpiry(ISqlServerLink link)
                : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // dto.Id is the preQueueId; an id with no row updates nothing and raises no error.
            link.AddParameter("@Id", dto.Id, SqlDbType.Int, default);
            return @"
                UPDATE dbo.D_VMS_PRE_QUEUE
                SET isExpired = 1
                ,modifyDate = GETDATE()
                WHERE preQueueId = @Id 
            ";
        }
    }
}
