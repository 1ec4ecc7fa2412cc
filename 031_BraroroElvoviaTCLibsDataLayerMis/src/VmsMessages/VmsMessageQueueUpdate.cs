/*
 * Stores the image id for one queue row, then runs follow-up steps for that row's panel in the
 * same batch.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueUpdate : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageQueueUpdate(ISqlServerLink link) 
            : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int, default);
            // ImageId is sent as NVarChar of length 200.
            link.AddParameter("@ImageId", dto.ImageId, SqlDbType.NVarChar, 200);
            // After the update, the batch reads back the row's panelId and insertType. With no
            // matching row both stay NULL, so neither follow-up runs. The combined-message
            // procedure runs only when panelId is above 0. For an insertType 9 row, every other
            // type 9 row on that panel is expired afterwards: updating queueId 50 expires 41 and
            // 47 but keeps 50.
            return @"
                UPDATE dbo.D_VMS_QUEUE
                SET  imageId = @ImageId
                ,modifyDate = GETDATE()
                WHERE queueId = @Id

                -- Check and add Automatic Combined Messages if the panel is enabled
                DECLARE @panelId int
                DECLARE @insertType int
                SELECT 
                    @panelId = panelId,
                    @insertType = insertType
                FROM D_VMS_QUEUE 
                WHERE queueId = @Id

                IF @panelId > 0
                BEGIN
                    EXEC CheckAndAddAutomaticCombinedMessages @panelId
                END

                -- Only one message with type=9 can be on queue
                IF @insertType = 9
                BEGIN
                    UPDATE dbo.D_VMS_QUEUE
                    SET  isExpired = 1
                    WHERE insertType = 9
                    AND   panelId = @panelId
                    AND   queueId <> @Id
                END

            ";
        }
    }
}
