/*
 * Replaces the message text of virtual-unit queue detail rows found by entry id, module, virtual
 * unit, order number and page index.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueVuDetailUpdate : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageQueueVuDetailUpdate(ISqlServerLink link) 
            : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int, default);
            link.AddParameter("@ModuleId", dto.ModuleId, SqlDbType.Int, default);
            link.AddParameter("@VirtualUnitId", dto.VirtualUnitId, SqlDbType.Int, default);
            link.AddParameter("@OrderNumber", dto.OrderNumber, SqlDbType.Int, default);
            link.AddParameter("@PageIndex", dto.PageIndex, SqlDbType.Int, default);
            // Message is the only value written; the other five parameters only select the rows.
            link.AddParameter("@Message", dto.Message, SqlDbType.NVarChar, -1);
            // All five keys must match. Every matching row gets the same message, and when none
            // matches nothing changes and no error is raised.
            return @"
                UPDATE dbo.D_VMS_VU_QUEUE_DETAILS
                SET message = @Message
                WHERE uiQueueId = @Id
                AND moduleId = @ModuleId
                AND virtualUnitId = @VirtualUnitId
                AND orderNumber = @OrderNumber
                AND pageIndex = @PageIndex
            ";
        }
    }
}
