/*
 * Creates a controller in the Omnia database with a single batch of ad hoc SQL that runs inside
 * one transaction. The batch finds the subsystem from the asset system uid. If a soft-deleted
 * controller with the same ExternalId exists, it revives that controller instead of inserting.
 * Otherwise it finds or creates the controller type, picks a controller id and inserts rows into
 * Controllers, UI_Controllers and ControllerBaseParameters. It then runs the base parameter SQL
 * from QueryExtensions and adds a default intersection. It ends by selecting the Id and GUID of
 * the created or revived controller.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    using global::System.Data;

    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class ControllerInsert : CommandBase<ControllerDto>, IInsertCommand<ControllerDto>
    {
        #region Constructors

        public ControllerInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region CommandBase methods

        /// <summary>
        /// Parameters are added to the link before the text is returned, and the SQL refers to each
        /// one by name, so renaming a parameter means changing both sides.
        /// </summary>
        protected override string GetExecuteQuery(ControllerDto dto)
        {
            this.link.AddParameter("@RoadsideUnitID", dto.RoadsideUnitId, SqlDbType.Int);
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            // A null description becomes an empty string, so a new Intersections row gets ''
            // instead of NULL.
            this.link.AddParameter("@IntersectionDescription", dto.IntersectionDescription ?? string.Empty, SqlDbType.NVarChar);
            
            // Id is only a suggestion. A positive Id already held by a controller is reset to 0,
            // and 0 means the next id, MAX(ControllerID) + 1, or 1 when the table is empty. For
            // example, with ids 1 to 7 present, an Id of 5 becomes 8 and an Id of 12 stays 12. The
            // intersection id is picked the same way from Intersections.
            this.link.AddParameter("@deviceID", dto.Id, SqlDbType.Int);
            // The batch looks up SubSystems by this value in the GUID column. If no row matches,
            // RAISERROR at severity 16 sends control to the CATCH block. That block raises the
            // error again and rolls back, so nothing is written.
            this.link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            // A type name picks the controller type. The batch counts types with that name that
            // are unused, or used by a controller in this subsystem, or used by a controller with
            // no subsystem. A count of zero creates a new type with MAX(ControllerTypeID) + 1, or
            // 1 on an empty table. Otherwise the highest id with that name is used. A null
            // TypeName takes the highest type id overall.
            this.link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
            this.link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            // A non-empty ExternalId is checked within the subsystem. A matching row flagged
            // Deleted is undeleted with a fresh LastUpdate, and no insert follows. A live match
            // raises an already-present error, and the batch rolls back. An empty or NULL
            // ExternalId fails the <> '' test and skips the check.
            this.link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            // Latitude and longitude are sent as Float and stored only in the new UI_Controllers
            // row.
            this.link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
            this.link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);

            // TRY wraps the whole batch. Any error, including the RAISERROR calls, goes to CATCH,
            // which raises the message again with its severity and state and then rolls back, so
            // the caller sees the failure. The intersection and its UI row (blank.svg, 1000 by
            // 500, white) are added only on insert, and only when the controller has no
            // intersection yet. The closing SELECT returns Id and GUID: the row with the new id
            // when inserting, or the row matching subsystem and ExternalId when reviving.
            return  @"
                BEGIN TRY
                BEGIN TRANSACTION

                DECLARE @Insert bit
                SET @Insert=1
                DECLARE @SystemId int
                DECLARE @ControllerTypeID INT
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


                    IF @TypeName IS NOT NULL
                    BEGIN
                        IF( Select COUNT(CT.ControllerTypeID) 
                                from ControllerTypes CT left join Controllers D 
                                    on D.ControllerTypeID = CT.ControllerTypeID
                                where CT.Name = @TypeName AND (SubSystemID = @SystemId OR IsNUll (SubSystemID,0)=0))= 0
                        BEGIN
                            SET @ControllerTypeID = IsNull((SELECT Max(ControllerTypeID) FROM ControllerTypes)+1,1)
                            INSERT INTO ControllerTypes
                            (
                                ControllerTypeID
                                , Name
                            )VALUES
                            (
                                @ControllerTypeID
                                ,@TypeName
                            )
                        END
                        ELSE
                        BEGIN
                            SELECT @ControllerTypeID = Max(ControllerTypeID) FROM ControllerTypes WHERE Name = @TypeName
              	        END
                    END
                    ELSE
                    BEGIN
                        SELECT @ControllerTypeID = Max(ControllerTypeID) FROM ControllerTypes
                    END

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
                      ,@ControllerTypeID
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

            " // adding the parameters of the baseclass
            + QueryExtensions.GetBaseInsertOrUpdateParametersQuery(dto) +
            @" IF (SELECT COUNT(*) FROM Intersections WHERE ControllerID =@deviceID) = 0
                    BEGIN

                DECLARE @IntersectionID INT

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
                   ,@IntersectionDescription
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
                WHERE (@Insert = 1 AND D.ControllerID = @deviceID)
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

        #endregion
    }
}
