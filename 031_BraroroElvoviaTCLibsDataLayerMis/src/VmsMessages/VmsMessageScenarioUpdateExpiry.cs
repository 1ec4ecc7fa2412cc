/*
 * Expires a VMS scenario: it disables the scenario and marks its entries in three queue tables as
 * expired, all in one transaction. It then runs the combined-message check for each panel the
 * scenario is assigned to.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioUpdateExpiry : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
	{
		public VmsMessageScenarioUpdateExpiry(ISqlServerLink link)
		  : base(link)
		{
			this.link.Database = "Mistic";
		}

		protected override string GetExecuteQuery(VmsMessageDto dto)
		{
			link.AddParameter("@Id", dto.Id, SqlDbType.Int);
			// Restricts the queue updates to rows this scenario inserted; rows with the same
			// insertBy but another insertType are left alone.
			link.AddParameter("@InsertType", VmsMessageInsertType.Scenario, SqlDbType.Int);
			// validTo and modifyDate take the server time, so expired rows end now. The commit
			// comes before the panel loop, so that loop runs outside the transaction. If the loop
			// fails, @@TRANCOUNT is 0 unless an outer transaction is open, so the expiry updates
			// stay and the error is only rethrown. The loop starts @panelId at -1 and ends when no
			// panel id above the last one handled remains.
			return @"
            BEGIN TRANSACTION UpdateExpiry;
		    BEGIN TRY
                UPDATE dbo.D_VMS_SCENARIO 
                SET  disabled = 1
                WHERE scenarioId = @Id

                UPDATE dbo.D_VMS_QUEUE
                SET isExpired = 1
                    ,validTo = GETDATE()
                    ,modifyDate = GETDATE()
                WHERE insertBy = @Id 
                AND insertType = @InsertType

                UPDATE dbo.D_VMS_VU_QUEUE
                SET isExpired = 1
                    ,validTo = GETDATE()
                    ,modifyDate = GETDATE()
                WHERE insertBy = @Id 
                AND insertType = @InsertType

                UPDATE dbo.D_VMS_PRE_QUEUE
                SET isExpired = 1
                    ,validTo = GETDATE()
                    ,modifyDate = GETDATE()
                WHERE insertBy = @Id 
                AND insertType = @InsertType

                -- COMMIT
		        IF @@TRANCOUNT > 0
			        COMMIT TRANSACTION UpdateExpiry;

                -- Check for combined messages
                DECLARE @panelId int
                SET @panelId=-1

                DECLARE @panels TABLE
                (
	                panelId int
                )

                INSERT INTO @panels
                SELECT panelId 
                FROM D_VMS_SCENARIO_PANELS  
                WHERE scenarioId = @Id
                ORDER BY panelId

                WHILE (SELECT COUNT(*) FROM @panels WHERE panelId > @panelId) > 0
                BEGIN 
	                SET @panelId = (SELECT TOP(1)panelId FROM @panels WHERE panelId > @panelId)

                    -- Check and add Automatic Combined Messages if the panel is enabled
                    EXEC CheckAndAddAutomaticCombinedMessages @panelId
                END

	        END TRY
	        BEGIN CATCH
		        -- ROLLBACK
		        IF @@TRANCOUNT > 0
			        ROLLBACK TRANSACTION UpdateExpiry;
		        THROW;  
	        END CATCH;
            ";
		}
	}
}
