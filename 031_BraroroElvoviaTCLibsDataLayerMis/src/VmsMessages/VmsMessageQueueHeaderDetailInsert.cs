/*
 * Queues a scenario's message for one panel in a single SQL batch. For an InsertType 1 request, a
 * guard first checks whether the scenario in D_VMS_SCENARIO is disabled or deleted, and if so
 * nothing is written. Otherwise it writes a D_VMS_QUEUE header and copies the scenario's panel
 * detail rows under it. It then writes a D_VMS_VU_QUEUE header that points back at the first one
 * through queueIdSent, and copies the scenario's virtual-unit detail rows under that second
 * header. GetExecuteQuery registers every parameter on the shared link before returning the script
 * that reads them, so each name added here must match a name used in the script.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    /// <summary>
    /// Insert command over VmsMessageDto that reads only ScenarioId, PanelId, LayoutId, StatusType,
    /// Priority, InsertType, InsertExtId, InsertBy, ValidFrom, ValidTo, ImageId and Brightness from
    /// the DTO; the queue flags, strategyId and libraryId are written as constants in the script.
    /// </summary>
    public class VmsMessageQueueHeaderDetailInsert : CommandBase<VmsMessageDto>, IInsertCommand<VmsMessageDto>
    {
        public VmsMessageQueueHeaderDetailInsert(ISqlServerLink link) : base(link)
        {
            // Points the link at the Mistic database when the command is built, so every execution
            // of this command runs there.
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Parameters are added to the link on each call before the script is returned; the script
        /// itself is fixed text, so DTO values reach SQL only as typed parameters.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // @ScenarioId selects the source rows in D_VMS_SCENARIO_DETAILS and
            // D_VMS_SCENARIO_VU_DETAILS and the activationTypeId; a scenario with no VU detail
            // rows gives a NULL activationTypeId on both headers, since MAX over no rows is NULL.
            link.AddParameter("@ScenarioId", dto.ScenarioId, SqlDbType.Int);

            // @PanelId filters both detail copies, is written to both headers and is passed to
            // CheckAndAddAutomaticCombinedMessages; a panel with no rows for the scenario still
            // gets two headers with no details.
            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
            // @LayoutId replaces the layoutId of every row copied into D_VMS_QUEUE_DETAILS and is
            // set on the VU header, while the copied VU detail rows keep the layoutId stored in
            // D_VMS_SCENARIO_VU_DETAILS.
            link.AddParameter("@LayoutId", dto.LayoutId, SqlDbType.Int);
            link.AddParameter("@StatusType", dto.StatusType, SqlDbType.Int);
            link.AddParameter("@Priority", dto.Priority, SqlDbType.Float);
            // InsertType 1 turns on the guard: with InsertBy 7, if D_VMS_SCENARIO has scenarioId 7
            // marked disabled or deleted, the batch returns before opening the transaction and
            // nothing is written.
            link.AddParameter("@InsertType", dto.InsertType, SqlDbType.Int);
            link.AddParameter("@InsertExtId", dto.InsertExtId, SqlDbType.BigInt);
            link.AddParameter("@InsertBy", dto.InsertBy, SqlDbType.BigInt);
            link.AddParameter("@ValidFrom", dto.ValidFrom, SqlDbType.DateTime);
            link.AddParameter("@ValidTo", dto.ValidTo, SqlDbType.DateTime);
            link.AddParameter("@ImageId", dto.ImageId, SqlDbType.NVarChar);
            // @Brightness overrides the brightness of every row copied into D_VMS_QUEUE_DETAILS;
            // the VU detail insert does not set brightness.
            link.AddParameter("@Brightness", dto.Brightness, SqlDbType.Int);

            // Inside the transaction, @QueueId is read from SCOPE_IDENTITY() right after the
            // D_VMS_QUEUE insert, and @UiQueueId right after the D_VMS_VU_QUEUE insert. Keeping
            // them in variables lets the later detail inserts and queueIdSent use the right
            // identities: for example, three scenario detail rows for the panel become three queue
            // detail rows, all carrying @QueueId. Any error rolls the named transaction back, and
            // THROW rethrows it. CheckAndAddAutomaticCombinedMessages runs after the COMMIT, so it
            // is outside that transaction.
            return @"
            IF @InsertType = 1 AND (SELECT COUNT(*) FROM D_VMS_SCENARIO WHERE scenarioId = @InsertBy AND (disabled = 1 OR isDeleted = 1)) > 0
            BEGIN
                -- The scenario was disabled or deleted at this moment. Do nothing and return
                RETURN
            END
            ELSE
            BEGIN
                BEGIN TRANSACTION InsertQueeueDefault;
		        BEGIN TRY
                    DECLARE @QueueId AS bigint
                    DECLARE @UiQueueId AS bigint
                    DECLARE @activationTypeId int = (SELECT MAX(activationTypeId) FROM D_VMS_SCENARIO_VU_DETAILS WHERE scenarioId=@ScenarioId)

                    INSERT INTO D_VMS_QUEUE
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
                        ,isLocked
                        ,imageId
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
                        ,@ImageId
                        ,NULL
                        ,NULL
                        ,@activationTypeId
                    )

                    SELECT @QueueId = SCOPE_IDENTITY();

                    INSERT INTO dbo.D_VMS_QUEUE_DETAILS
                    (
                        queueId
                        ,moduleId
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
                        ,timeInterval
                        ,layoutId
                        ,messageMulti
                    )
	                SELECT 
                        @QueueId
	                    ,moduleId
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
	                    ,@LayoutId
	                    ,isnull(messageMulti,'') as messageMulti
                    FROM D_VMS_SCENARIO_DETAILS
                    WHERE scenarioId = @ScenarioId
                    AND panelId = @PanelId

                    INSERT INTO dbo.D_VMS_VU_QUEUE
                    (
                        panelId
                        ,layoutId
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
                        ,@LayoutId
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
                        ,@QueueId
                        ,0
                        ,NULL
                        ,NULL
                        ,@activationTypeId
                    )

                    SELECT @UiQueueId = SCOPE_IDENTITY();

                    INSERT INTO dbo.D_VMS_VU_QUEUE_DETAILS
                    (
                        uiQueueId
                       ,moduleId
                       ,virtualUnitId
                       ,message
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
                       ,layoutId
                       ,messageMulti
                    )
	                SELECT 
                        @UiQueueId
	                    ,moduleId
                        ,virtualUnitOrderNumber
                        ,message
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
	                    ,layoutId
	                    ,'' as messageMulti
                    FROM D_VMS_SCENARIO_VU_DETAILS
                    WHERE scenarioId = @ScenarioId
                    AND panelId = @PanelId

                    -- COMMIT
		            IF @@TRANCOUNT > 0
			            COMMIT TRANSACTION InsertQueeueDefault;

                    -- Check and add Automatic Combined Messages if the panel is enabled
                    EXEC CheckAndAddAutomaticCombinedMessages @PanelId

	            END TRY
	            BEGIN CATCH
		            -- ROLLBACK
		            IF @@TRANCOUNT > 0
			            ROLLBACK TRANSACTION InsertQueeueDefault;
		            THROW;  
	            END CATCH;
           END
         ";
        }
    }
}
