/*
 * Creates a panel's default queue entry from a scenario's stored defaults, in one SQL batch
 * against the Mistic database. The batch first checks the scenario whose id equals the InsertBy
 * value and stops without writing if that scenario is disabled or deleted. Otherwise, inside a
 * named transaction, it adds a queue header and copies the scenario's default detail rows for the
 * panel's modules under the new queue id. It then adds a virtual-unit header that points back to
 * that queue id and copies the scenario's virtual-unit defaults under the second new id. After the
 * commit it runs a stored procedure for the panel.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    /// <summary>
    /// This insert command exists only to insert the default queue into the queue. It must not be used for anything else
    /// </summary>
    public class VmsMessageQueueHeaderDefaultInsert : CommandBase<VmsMessageDto>, IInsertCommand<VmsMessageDto>
    {
        public VmsMessageQueueHeaderDefaultInsert(ISqlServerLink link)
            : base(link)
        {
            // All SQL from this command runs against the Mistic database.
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Parameters are added to the link before the SQL is returned, so every name the batch
        /// uses has to be bound here.
        /// </summary>
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // ScenarioId selects the rows of both default tables and the activation type; it is
            // never written itself.
            link.AddParameter("@ScenarioId", dto.ScenarioId, SqlDbType.Int);
            // PanelId goes into both headers and limits copied rows to this panel's modules
            // through S_VMS_PANELMODULES; it is also passed to the stored procedure at the end.
            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
            // LayoutId is written on the virtual-unit header and overrides the layout of every
            // copied queue detail row; the copied virtual-unit detail rows take layoutId from the
            // joined tables instead.
            link.AddParameter("@LayoutId", dto.LayoutId, SqlDbType.Int);
            // StatusType, like InsertType and InsertExtId, goes unchanged into both headers, while
            // the status flag columns are always written as 0.
            link.AddParameter("@StatusType", dto.StatusType, SqlDbType.Int);
            link.AddParameter("@Priority", dto.Priority, SqlDbType.Float);
            link.AddParameter("@InsertType", dto.InsertType, SqlDbType.Int);
            link.AddParameter("@InsertExtId", dto.InsertExtId, SqlDbType.BigInt);
            // InsertBy is stored in both headers and is also the id compared with scenarioId in
            // the disabled-or-deleted check at the start of the batch.
            link.AddParameter("@InsertBy", dto.InsertBy, SqlDbType.BigInt);
            // ValidFrom and ValidTo are copied unchanged into both headers.
            link.AddParameter("@ValidFrom", dto.ValidFrom, SqlDbType.DateTime);
            link.AddParameter("@ValidTo", dto.ValidTo, SqlDbType.DateTime);
            // ImageId is stored only on the queue header.
            link.AddParameter("@ImageId", dto.ImageId, SqlDbType.NVarChar);
            // Brightness replaces the brightness of every copied queue detail row; the
            // virtual-unit detail insert has no brightness column.
            link.AddParameter("@Brightness", dto.Brightness, SqlDbType.Int);

            // The COUNT check returns before any write when the scenario is disabled or deleted,
            // so the call then ends with nothing inserted. activationTypeId is the largest value
            // among the scenario's default rows, or NULL when there are none. Each SCOPE_IDENTITY
            // read right after its INSERT gives the new header id used by the following detail
            // copy, and the virtual-unit header keeps the queue id in queueIdSent. If no default
            // rows match the panel, the headers are still inserted without details. An error
            // before the commit rolls back the named transaction and is rethrown; the stored
            // procedure runs after the commit, outside that transaction.
            return @"
            IF (SELECT COUNT(*) FROM D_VMS_SCENARIO WHERE scenarioId = @InsertBy AND (disabled = 1 OR isDeleted = 1)) > 0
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
                    DECLARE @activationTypeId int = (SELECT MAX(activationTypeId) FROM D_VMS_SCENARIO_DEFAULT WHERE scenarioId=@ScenarioId)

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
                        ,S.orderNumber
                        ,pageIndex
                        ,pageNumber
                        ,timeInterval
	                    ,@LayoutId
	                    ,isnull(messageMulti,'') as messageMulti
                    FROM D_VMS_SCENARIO_DEFAULT S
                    INNER JOIN dbo.S_VMS_PANELMODULES as PM ON S.styleModuleId = PM.styleModuleId
                    WHERE S.scenarioId = @ScenarioId
                    AND PM.panelId = @PanelId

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
                        ,S.orderNumber
                        ,pageIndex
                        ,pageNumber
                        ,timeInterval
	                    ,layoutId
	                    ,'' as messageMulti
                    FROM D_VMS_SCENARIO_VU_DEFAULT S
                    INNER JOIN dbo.S_VMS_PANELMODULES as PM ON S.styleModuleId = PM.styleModuleId
                    WHERE S.scenarioId = @ScenarioId
                    AND PM.panelId = @PanelId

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
