/*
 * Builds one parameterized T-SQL batch that adds a controller to the Omnia database. Each DTO
 * field is first bound as a named parameter on the link, and the returned script refers to those
 * names. The script resolves the subsystem, then either revives a soft-deleted controller with the
 * same ExternalId or writes new rows. It ends with a SELECT of the controller's Id and GUID.
 * Everything runs in a TRY/CATCH with a transaction, so an error is re-raised with its original
 * message, severity and state, and the transaction is rolled back.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Supplies CommandBase with the SQL for adding a controller. ControllerProvider.Insert
    /// resolves it through IInsertCommand&lt;ControllerDto&gt; and calls ExecuteQuery, whose
    /// DataTable holds the script's final SELECT.
    /// </summary>
    public class ControllerInsert: CommandBase<ControllerDto>, IInsertCommand<ControllerDto>
    {
        /// <summary>
        /// Sets the injected link's database to Omnia, so the script runs in that catalog.
        /// </summary>
        public ControllerInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ControllerDto dto)
        {
            // These names must match the @ names in the script exactly. They are added to the link
            // while the text is built, so they are in place before the batch runs.
            link.AddParameter("@RoadsideUnitID", dto.RoadsideUnitId, System.Data.SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, System.Data.SqlDbType.Int);
            // Bound as Bit and copied only into ControllerBaseParameters, together with the Int
            // timeout bound just above.
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation , System.Data.SqlDbType.Bit);
            // @deviceID starts as dto.Id, but the script can overwrite it before the inserts. The
            // final SELECT returns the id that was actually used, so callers should read the Id
            // from the result rather than trust dto.Id.
            link.AddParameter("@deviceID", dto.Id,System.Data.SqlDbType.Int);
            // Matched against SubSystems.GUID to get the SubSystemID. That id is written to both
            // the controller and its default intersection, and it scopes the ExternalId lookup.
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid,System.Data.SqlDbType.NVarChar, 255);
            // @TypeID is only a fallback. When @TypeName is not null, the script replaces it with
            // the highest ControllerTypeID whose Name equals @TypeName, which is NULL if no type
            // has that name.
            link.AddParameter("@TypeID", dto.DeviceTypeId,System.Data.SqlDbType.Int);
            // Bound without a size, unlike the other NVarChar parameters here. Its only role is
            // the type lookup.
            link.AddParameter("@TypeName", dto.DeviceType,System.Data.SqlDbType.NVarChar);
            // Used as the description of both the controller and the default intersection.
            link.AddParameter("@Description", dto.Description,System.Data.SqlDbType.NVarChar, 255);
            // Drives the duplicate check. A NULL or empty value skips it, because the comparison
            // with '' is not true for either. The same value is the key the final SELECT uses to
            // return a revived row, and it is copied onto the default intersection.
            link.AddParameter("@ExternalId", dto.ExternalId,System.Data.SqlDbType.NVarChar, 255);
            // Copied into Controllers and, for a new controller, into the default intersection.
            link.AddParameter("@ExternalCode", dto.ExternalCode,System.Data.SqlDbType.NVarChar, 255);
            // Latitude and longitude are bound as Float and are written only to UI_Controllers,
            // keyed by the chosen controller id.
            link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, System.Data.SqlDbType.Float);
            link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, System.Data.SqlDbType.Float);

            // The order matters: the id is settled, then Controllers, UI_Controllers and
            // ControllerBaseParameters are inserted, then the shared parameter SQL, then a default
            // intersection is added only when the controller has none. The intersection id is MAX
            // + 1 as well and its UI row gets a blank 1000x500 white background. The final SELECT
            // filters by @deviceID for a new row, or by ExternalId for a revived one.
            return @$"
                BEGIN TRY
                BEGIN TRANSACTION

                DECLARE @Insert bit
                SET @Insert=1
                DECLARE @SystemId int
                DECLARE @message nvarchar(1000)
                SET @SystemId = (SELECT SubSystemID FROM SubSystems WHERE GUID = @AssetSystemUid)
                IF @SystemId IS NULL
                BEGIN
                    SET @message = CONCAT('SystemUid not found in table SubSystems: SystemUid = ', @AssetSystemUid)
                    RAISERROR(@message, 16, 1)
                    RETURN
                END

                IF @ExternalId <> ''
                BEGIN
                    IF (SELECT COUNT(*) FROM Controllers WHERE SubSystemID = @SystemId AND ExternalId = @ExternalId) > 0
                    BEGIN
                        IF (SELECT COUNT(*) FROM Controllers 
                            WHERE SubSystemID = @SystemId AND ExternalId = @ExternalId AND Deleted = 1) > 0
                        BEGIN
                            UPDATE Controllers
                            SET Deleted = 0, LastUpdate = GETDATE()
                            WHERE SubSystemID = @SystemId AND ExternalId = @ExternalId
                            SET @Insert=0
                        END
                        ELSE
                        BEGIN
                            SET @message = CONCAT('The device is already present: ExternalId = ', @ExternalId)
                            RAISERROR(@message, 16, 1)
                            RETURN
                        END
                    END
                END
                IF(@Insert=1)
                BEGIN
                    IF (@deviceID > 0)                        
                    BEGIN
                        IF (SELECT COUNT(*) FROM Controllers WHERE ControllerID=@deviceID) > 0
                            SET @deviceID = 0
                    END
                    IF (@deviceID = 0)                        
                    BEGIN
                        IF (SELECT COUNT(*) FROM Controllers) > 0
                            SET @deviceID = (SELECT MAX(ControllerID) + 1 AS deviceID FROM Controllers)
                         ELSE
                            SET @deviceID = 1

                    END
                    IF @TypeName IS NOT NULL
                    BEGIN
                        
                        SET @TypeID = 
                            (SELECT Max(ControllerTypeID) FROM ControllerTypes WHERE Name = @TypeName)
                    END

                INSERT INTO Controllers
                    ([ControllerID]
                    ,[SubSystemID]
                    ,[Description]
                    ,[ExternalId]
                    ,[ExternalCode]
                    ,[ControllerTypeID]
                    ,[Visible]
                    ,[Deleted]
                    ,[LastUpdate]
                    ,[RoadsideUnitID]
                    )
                VALUES
                     (@deviceID
                      ,@SystemId
                      ,@Description
                      ,@ExternalId
                      ,@ExternalCode
                      ,@TypeID
                      ,1
                      ,0
                      ,GETDATE()
                      ,@RoadsideUnitID
                      )

                INSERT INTO UI_Controllers
                        ([ControllerID]
                        ,[WGS84Latitude]
                        ,[WGS84Longitude]
                        )
                    VALUES
                        (@deviceID
                        ,@WGS84Latitude
                        ,@WGS84Longitude
                        )


                INSERT INTO [ControllerBaseParameters]
                    ([ControllerID]
                    ,[CommunicationsTimeout]
                    ,[DisabledDiagnosticStatusValidation]
                    )
                VALUES
                    (@deviceID
                    ,@CommunicationsTimeout
                    ,@DisabledDiagnosticStatusValidation
                    )

            {Commons.GetBaseInsertOrUpdateParametersQuery(dto, OmniaDeviceType.Controller)} IF (SELECT COUNT(*) FROM Intersections WHERE ControllerID =@deviceID) = 0
                    BEGIN

                declare @IntersectionID int

                IF (SELECT COUNT(*) FROM Intersections) > 0
                    SET @IntersectionID = (SELECT MAX(IntersectionID) + 1 AS IntersectionID FROM Intersections)
                ELSE
                    SET @IntersectionID = 1

                INSERT INTO Intersections
                   ([IntersectionID]
                   ,[Description]
                   ,[ControllerID]
                   ,[AreaID]
                   ,[ExternalCode]
                   ,[SubSystemID]
                   ,[Visible]
                   ,[Deleted]
                   ,[LastUpdate]
                   ,[ProgressID]
                   ,[ExternalId]
                )
                VALUES
                   (@IntersectionID
                   ,@Description
                   ,@deviceID
                   ,0
                   ,@ExternalCode
                   ,@SystemId
                   ,1
                   ,0
                   ,GETDATE()
                   ,1
                   ,@ExternalId
                )

                IF (SELECT COUNT(*) FROM UI_Intersections WHERE IntersectionID=@IntersectionID )=0
                    BEGIN

                    INSERT INTO [dbo].[UI_Intersections]
                        ([IntersectionID]
                        ,[IntersectionBackground]
                        ,[IntersectionBackTop]
                        ,[IntersectionBackLeft]
                        ,[IntersectionBackWidth]
                        ,[IntersectionBackHeight]
                        ,[BackgroundColor]
		            )
                    VALUES
                    (
			            @IntersectionID
                        ,'blank.svg'
                        ,0
                        ,0
                        ,1000
                        ,500
                        ,'white'
		            )

                    END
                
                END 
            END
                SELECT
                     D.[ControllerID] AS Id
                    ,D.[GUID]
                FROM  Controllers D
                WHERE (@Insert = 1 AND D.[ControllerID] = @deviceID)
                   OR (@Insert = 0 AND SubSystemID = @SystemId AND ExternalId = @ExternalId)

                COMMIT
                END TRY
                BEGIN CATCH
                    DECLARE @ErrorMessage NVARCHAR(4000);  
                    DECLARE @ErrorSeverity INT;  
                    DECLARE @ErrorState INT;  
  				    SELECT   
                            @ErrorMessage = ERROR_MESSAGE(),  
                            @ErrorSeverity = ERROR_SEVERITY(),  
                            @ErrorState = ERROR_STATE();  
                    RAISERROR (@ErrorMessage, -- Message text.  
                            @ErrorSeverity, -- Severity.  
                            @ErrorState -- State.  
                            ); 
                    ROLLBACK
                END CATCH
            ";
        }
    }
}
