/*
 * Creates a pre-queue entry for one panel from a scenario's default virtual-unit content. After
 * the disabled-scenario guard for InsertType 1, it inserts a D_VMS_PRE_QUEUE header with zeroed
 * flags and queueIdSent. It then copies the matching D_VMS_SCENARIO_VU_DEFAULT rows into
 * D_VMS_PRE_QUEUE_DETAILS under that header, with both inserts in one transaction. The tables it
 * fills are the ones VmsMessageQueuePreQueueDetailSelect reads and
 * VmsMessageQueueHeaderDetailVuInsert copies from by preQueueId.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    /// <summary>
    /// Unlike the detail-based insert, it writes only the pre-queue tables and does not call
    /// CheckAndAddAutomaticCombinedMessages.
    /// </summary>
    public class VmsMessageQueuePreQueueHeaderDefaultInsert :
        CommandBase<VmsMessageDto>,
        IInsertCommand<VmsMessageDto>
    {
        public VmsMessageQueuePreQueueHeaderDefaultInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // @ScenarioId chooses the default rows and the activationTypeId, which is the MAX over
            // that scenario's default rows and NULL when it has none; the scenario id itself is
            // not stored on the header.
            link.AddParameter("@ScenarioId", dto.ScenarioId, SqlDbType.Int);

            // @PanelId is written on the header and filters default rows through
            // S_VMS_PANELMODULES, so only rows whose styleModuleId is mapped to this panel are
            // copied.
            link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
            link.AddParameter("@StatusType", dto.StatusType, SqlDbType.Int);
            link.AddParameter("@Priority", dto.Priority, SqlDbType.Float);
            link.AddParameter("@InsertType", dto.InsertType, SqlDbType.Int);
            link.AddParameter("@InsertExtId", dto.InsertExtId, SqlDbType.BigInt);
            // For InsertType 1, the guard matches @InsertBy against D_VMS_SCENARIO.scenarioId; for
            // example, InsertBy 7 with scenario 7 disabled returns before the transaction and
            // writes nothing.
            link.AddParameter("@InsertBy", dto.InsertBy, SqlDbType.BigInt);
            link.AddParameter("@ValidFrom", dto.ValidFrom, SqlDbType.DateTime);
            link.AddParameter("@ValidTo", dto.ValidTo, SqlDbType.DateTime);
            // @Brightness replaces the brightness on every copied detail row.
            link.AddParameter("@Brightness", dto.Brightness, SqlDbType.Int);

            // The detail insert takes its preQueueId from SCOPE_IDENTITY(), so it must directly
            // follow the header insert, with no other identity-generating insert between them.
            // Each default row yields one detail row per matching panel-module row; for example,
            // four default rows whose style modules are each mapped once to panel 12 give four
            // details. virtualUnitId comes from virtualUnitOrderNumber, and orderNumber is taken
            // from the scenario row S. An error rolls back both inserts and is rethrown.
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
                    DECLARE @activationTypeId int = (SELECT MAX(activationTypeId) FROM D_VMS_SCENARIO_VU_DEFAULT WHERE scenarioId=@ScenarioId)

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
                    (
                        preQueueId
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
                        ,timeInterval
                    )
                    SELECT 
                        SCOPE_IDENTITY()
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
                        ,S.orderNumber
                        ,pageIndex
                        ,pageNumber
                        ,timeInterval
                    FROM D_VMS_SCENARIO_VU_DEFAULT S
				    INNER JOIN dbo.S_VMS_PANELMODULES as PM ON S.styleModuleId = PM.styleModuleId
                    WHERE S.scenarioId = @ScenarioId
                    AND PM.panelId = @PanelId
                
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
