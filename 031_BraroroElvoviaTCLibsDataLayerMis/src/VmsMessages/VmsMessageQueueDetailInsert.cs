/*
 * Writes one page of one module of a queued VMS message into D_VMS_QUEUE_DETAILS in the Mistic
 * database, replacing any row already stored under the same queue, module, order number and page
 * index. GetExecuteQuery binds each DTO field as a typed parameter on the shared link and returns
 * SQL text that refers to those parameter names.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueDetailInsert : CommandBase<VmsMessageDetailDto>, IInsertCommand<VmsMessageDetailDto>
    {
        public VmsMessageQueueDetailInsert(ISqlServerLink link)
            : base(link)
        {
            // Every statement from this command is sent to the Mistic database.
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Each parameter name added here must match a name in the returned SQL text.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDetailDto dto)
        {
            // The DTO's Id is the queue id and goes into the queueId column.
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);
            link.AddParameter("@ModuleId", dto.ModuleId, SqlDbType.Int);
            link.AddParameter("@Message", dto.Message, SqlDbType.NVarChar, -1);
            link.AddParameter("@Brightness", dto.Brightness, SqlDbType.Int);
            link.AddParameter("@LayoutRows", dto.LayoutRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@IconRows", dto.IconRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@SymbolRows", dto.SymbolRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@FontdimRows", dto.FontdimRows, SqlDbType.NVarChar, 50);
            link.AddParameter("@FontSize", dto.FontSize, SqlDbType.SmallInt);
            link.AddParameter("@EffectType", dto.EffectType, SqlDbType.Int);
            // Together with queue id, module id and page index, this is the key the DELETE uses to
            // clear an earlier copy of the row.
            link.AddParameter("@OrderNumber", dto.OrderNumber, SqlDbType.Int);
            link.AddParameter("@PageIndex", dto.PageIndex, SqlDbType.Int);
            link.AddParameter("@PageNumber", dto.PageNumber, SqlDbType.Int);
            link.AddParameter("@TimeInterval", dto.TimeInterval, SqlDbType.Int);
            link.AddParameter("@LayoutId", dto.LayoutId, SqlDbType.Int);
            link.AddParameter("@MessageMulti", dto.MessageMulti, SqlDbType.NVarChar, -1);
        // Deleting first makes the command a replace: saving the same queue, module, order number
        // and page index twice leaves a single row with the latest values, because every matching
        // row is removed before the insert.
        return @"
            DELETE FROM dbo.D_VMS_QUEUE_DETAILS
                WHERE queueId = @Id 
                AND moduleId = @ModuleId
                AND orderNumber = @OrderNumber
                AND pageIndex = @PageIndex

            INSERT INTO D_VMS_QUEUE_DETAILS
               ([queueId]
               ,[moduleId]
               ,[message]
               ,[brightness]
               ,[layoutRows]
               ,[iconRows]
               ,[symbolRows]
               ,[fontdimRows]
               ,[fontSize]
               ,[effectType]
               ,[orderNumber]
               ,[pageIndex]
               ,[pageNumber]
               ,[timeInterval]
               ,[layoutId]
               ,[messageMulti])
            VALUES
                (@Id
                ,@ModuleId
                ,@Message
                ,@Brightness
                ,@LayoutRows
                ,@IconRows
                ,@SymbolRows
                ,@FontdimRows
                ,@FontSize
                ,@EffectType
                ,@OrderNumber
                ,@PageIndex
                ,@PageNumber
                ,@TimeInterval
                ,@LayoutId
                ,@MessageMulti
                )
            ";
        }
    }
}
