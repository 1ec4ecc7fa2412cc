/*
 * Expires a virtual-unit queue entry and the queue row it was sent from, then rechecks automatic
 * combined messages for its panel.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueUpdateExpiry : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageQueueUpdateExpiry(ISqlServerLink link) 
            : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // Here QueueIdSent carries the uiQueueId of the D_VMS_VU_QUEUE entry being expired.
            link.AddParameter("@QueueIdSent", dto.QueueIdSent, SqlDbType.Int, default);
            // Both expiries also set validTo to now, so filters such as validTo > GETDATE() drop
            // these rows. The linked queue row is expired only when queueIdSent is positive; with
            // 0 or less, only the virtual-unit row changes. The procedure call has no condition,
            // so it also runs with a NULL panel id when no entry matches.
            return @"
                UPDATE dbo.D_VMS_VU_QUEUE
                SET isExpired = 1
                    ,validTo = GETDATE()
                    ,modifyDate = GETDATE()
                WHERE uiQueueId = @QueueIdSent
                
                DECLARE @QueueId as bigint
                DECLARE @PanelId as int
                SELECT 
                    @QueueId = queueIdSent,
                    @PanelId = panelId 
                FROM D_VMS_VU_QUEUE 
                WHERE uiQueueId = @QueueIdSent  

                IF @queueId > 0
                BEGIN
                    UPDATE dbo.D_VMS_QUEUE
                    SET isExpired = 1
                        ,validTo = GETDATE()
                        ,modifyDate = GETDATE()
                        WHERE queueId =  @QueueId
                END

                -- Check and add Automatic Combined Messages if the panel is enabled
                EXEC CheckAndAddAutomaticCombinedMessages @PanelId
            ";
        }
    }
}
