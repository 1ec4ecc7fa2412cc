/*
 * Queues one scenario's message for one panel: it writes a pre-queue header row, then copies that
 * scenario's detail rows for the panel under it, all in one SQL batch. The constructor points the
 * shared link at Mistic. GetExecuteQuery registers ten typed parameters on that link and returns
 * the batch text that reads them, so the parameters must be added before that text runs. When
 * InsertType is 1 and the scenario whose id equals InsertBy is disabled or deleted, the batch
 * returns without writing anything.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueuePreQueueHeaderDetailInsert : CommandBase<VmsMessageDto>, IInsertCommand<VmsMessageDto>
    {
        public VmsMessageQueuePreQueueHeaderDetailInsert(ISqlServerLink link) 
            : base(link)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// The header starts with fixed values: authStatus, isExpired, isDeleted, isSent,
        /// queueIdSent and isLocked are all 0, and strategyId and libraryId are NULL, so a new row
        /// is neither sent nor locked.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // Values go onto the shared link as named parameters rather than into the SQL text;
            // the size argument is left at its default for these fixed-width types.
            link.AddParameter("@ScenarioId", dto.ScenarioId, SqlDbType.Int, default);
            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int, default);
            link.AddParameter("@StatusType", dto.StatusType, SqlDbType.Int, default);
            // Priority is sent as Float, not Int, so fractional priorities survive.
            link.AddParameter("@Priority", dto.Priority, SqlDbType.Float, default);
            link.AddParameter("@InsertType", dto.InsertType, SqlDbType.Int, default);
            // InsertBy is also the scenario id checked for the disabled or deleted state when
            // InsertType is 1.
            link.AddParameter("@InsertExtId", dto.InsertExtId, SqlDbType.BigInt, default);
            link.AddParameter("@InsertBy", dto.InsertBy, SqlDbType.BigInt, default);
            // ValidFrom and ValidTo are stored as given, while insertDate and modifyDate are set
            // on the server with GETDATE().
            link.AddParameter("@ValidFrom", dto.ValidFrom, SqlDbType.DateTime, default);
            link.AddParameter("@ValidTo", dto.ValidTo, SqlDbType.DateTime, default);
            // Brightness replaces the stored brightness on every copied detail row; all other
            // detail columns come from the scenario rows.
            link.AddParameter("@Brightness", dto.Brightness, SqlDbType.Int, default);

            // Both inserts run in one named transaction. SCOPE_IDENTITY() in the detail SELECT
            // yields the preQueueId just created, so every copied row points to the new header,
            // and the two inserts must stay in this order. activationTypeId is the MAX over the
            // scenario's detail rows, or NULL when it has none. A scenario with no details for
            // this panel still commits a header with zero detail rows. Any error rolls back both
            // inserts, and THROW passes the error on.
            return @"
            IF @InsertType = 1 AND (SELECT COUNT(*) FROM D_VMS_SCENARIO WHERE scenarioId = @InsertBy AND (disabled = 1 OR isDeleted = 1)) > 0
            BEGIN
                -- The scenario was disabled or deleted at this moment. Do nothing and return
                RETURN
            END
            ELSE
            BEGIN
                BEGIN TRANSACTION InsertQueeuePreQueeue;
		        BEGIN TRY
                    DECLARE @activationTypeId int = (SELECT MAX(activationTypeId) FROM D_VMS_SCENARIO_VU_DETAILS WHERE scenarioId=@ScenarioId)

                    INSERT INTO D_VMS_PRE_QUEUE
                    (
                        panelId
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
                    )
                    VALUES
                    (
                        @PanelId
                        ,@StatusType
                        ,@Priority
                        ,@InsertType
                        ,@InsertExtId
                        ,@InsertBy
                        ,GETDATE()
                        ,GETDATE()
                        ,@ValidFrom
                        ,@ValidTo
                        ,0
                        ,0
                        ,0
                        ,0
                        ,0
                        ,0
                        ,NULL
                        ,NULL
                        ,@activationTypeId
                    )

                    INSERT INTO D_VMS_PRE_QUEUE_DETAILS
                        (preQueueId
                        ,moduleId
                        ,layoutId
                        ,virtualUnitId
                        ,message
                        ,brightness
                        ,layoutRows
                        ,iconRows
                        ,symbolRows
                        ,fontdimRows
                        ,fontSize
                        ,effectType
                        ,orderNumber
                        ,pageIndex
                        ,pageNumber
                        ,timeInterval)
                    SELECT SCOPE_IDENTITY()
                        ,moduleId
                        ,layoutId
                        ,virtualUnitOrderNumber
                        ,message
                        ,@Brightness
                        ,layoutRows
                        ,iconRows
                        ,symbolRows
                        ,fontdimRows
                        ,fontSize
                        ,effectType
                        ,orderNumber
                        ,pageIndex
                        ,pageNumber
                        ,timeInterval
                    FROM D_VMS_SCENARIO_VU_DETAILS
			        WHERE scenarioId = @ScenarioId
                    AND panelId = @PanelId
                
                    -- COMMIT
		            IF @@TRANCOUNT > 0
			            COMMIT TRANSACTION InsertQueeuePreQueeue;
	            END TRY
	            BEGIN CATCH
		            -- ROLLBACK
		            IF @@TRANCOUNT > 0
			            ROLLBACK TRANSACTION InsertQueeuePreQueeue;
		            THROW;  
	            END CATCH;
           END
        ";
        }
    }
}
