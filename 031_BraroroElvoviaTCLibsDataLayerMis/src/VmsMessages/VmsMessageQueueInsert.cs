/*
 * Forwards one virtual-unit queue entry into D_VMS_QUEUE within one transaction. It inserts a
 * queue header from the DTO's values, then stamps the new header's identity on the D_VMS_VU_QUEUE
 * row whose uiQueueId equals the DTO's Id. An InsertType 1 request whose InsertBy scenario is
 * disabled or deleted writes nothing. No detail rows are written.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueInsert : CommandBase<VmsMessageDto>, IInsertCommand<VmsMessageDto>
    {
        public VmsMessageQueueInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // @Id is the uiQueueId of the D_VMS_VU_QUEUE row to mark; if no row has that id, the
            // queue header is still inserted and the UPDATE affects nothing.
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);

            // Unlike the scenario-based insert, neither LayoutId nor ImageId is passed, and the
            // INSERT lists no insertDate, modifyDate or imageId columns.
            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
            link.AddParameter("@StatusType", dto.StatusType, SqlDbType.Int);
            link.AddParameter("@Priority", dto.Priority, SqlDbType.Float);
            link.AddParameter("@InsertType", dto.InsertType, SqlDbType.Int);
            link.AddParameter("@InsertExtId", dto.InsertExtId, SqlDbType.BigInt);
            link.AddParameter("@InsertBy", dto.InsertBy, SqlDbType.BigInt);
            link.AddParameter("@ValidFrom", dto.ValidFrom, SqlDbType.DateTime);
            link.AddParameter("@ValidTo", dto.ValidTo, SqlDbType.DateTime);
            link.AddParameter("@AuthStatus", dto.AuthStatus, SqlDbType.SmallInt);
            link.AddParameter("@IsExpired", dto.IsExpired, SqlDbType.Bit);
            link.AddParameter("@IsDeleted", dto.IsDeleted, SqlDbType.Bit);
            link.AddParameter("@IsSent", dto.IsSent, SqlDbType.Bit);
            link.AddParameter("@IsLocked", dto.IsLocked, SqlDbType.Int);
            link.AddParameter("@StrategyId", dto.StrategyId, SqlDbType.BigInt);
            link.AddParameter("@LibraryId", dto.LibraryId, SqlDbType.BigInt);
            link.AddParameter("@activationTypeId", dto.activationTypeId, SqlDbType.Int);

            // The UPDATE reads SCOPE_IDENTITY() directly after the D_VMS_QUEUE insert, so that
            // insert must stay the last identity-generating statement before it. For example, a
            // new queue id 5001 is written as queueIdSent on the row with uiQueueId @Id, and the
            // UPDATE also refreshes that row's modifyDate. A failure in either statement rolls
            // both back and is rethrown.
            return @"
            IF @InsertType = 1 AND (SELECT COUNT(*) FROM D_VMS_SCENARIO WHERE scenarioId = @InsertBy AND (disabled = 1 OR isDeleted = 1)) > 0
            BEGIN
                -- The scenario was disabled or deleted at this moment. Do nothing and return
                RETURN
            END
            ELSE
            BEGIN TRANSACTION InsertQueeue;
		    BEGIN TRY

                INSERT INTO D_VMS_QUEUE
                   (
                    panelId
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
                   ,strategyId
                   ,libraryId
                   ,activationTypeId
                    )
                VALUES
                    (@PanelId
                    ,@StatusType
                    ,@Priority
                    ,@InsertType
                    ,@InsertExtId
                    ,@InsertBy
                    ,@ValidFrom
                    ,@ValidTo
                    ,@AuthStatus
                    ,@IsExpired
                    ,@IsDeleted
                    ,@IsSent
                    ,@IsLocked
                    ,@StrategyId
                    ,@LibraryId
                    ,@activationTypeId
                )

                UPDATE dbo.D_VMS_VU_QUEUE
                SET queueIdSent = SCOPE_IDENTITY()
                    ,modifyDate = GETDATE()
                WHERE uiQueueId = @Id
            
                -- COMMIT
		        IF @@TRANCOUNT > 0
			        COMMIT TRANSACTION InsertQueeue;
	        END TRY
	        BEGIN CATCH
		        -- ROLLBACK
		        IF @@TRANCOUNT > 0
			        ROLLBACK TRANSACTION InsertQueeue;
		        THROW;  
	        END CATCH;
        ";
        }
    }
}
