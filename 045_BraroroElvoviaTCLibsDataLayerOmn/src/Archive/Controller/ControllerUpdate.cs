/*
 * Updates an existing controller and its linked rows in one SQL batch built from a ControllerDto.
 * Each value is first added as a parameter on the shared link, and the returned query text refers
 * to those parameters. The batch looks up the subsystem by AssetSystemUid and the controller by
 * GUID, and stops with an error if either is missing. It then updates Controllers,
 * ControllerBaseParameters and Intersections for that controller. Coordinates are written only
 * when both are present, and the dto's own base query is appended last.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    public class ControllerUpdate : CommandBase<ControllerDto>, IUpdateCommand<ControllerDto>
    {
        public ControllerUpdate(ISqlServerLink link)
            : base(link)
        {
            // Sets the link to the Omnia database when the command is built, so every batch from
            // this instance runs there.
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ControllerDto dto)
        {
            link.AddParameter("@RoadsideUnitID", dto.RoadsideUnitId, SqlDbType.Int, null);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int, null);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit,
                null);
            // A null or empty description is sent as an empty string, so Intersections.Description
            // is set to "" rather than NULL.
            link.AddParameter("@IntersectionDescription", 
                string.IsNullOrEmpty(dto.IntersectionDescription) ? "" : dto.IntersectionDescription, 
                SqlDbType.NVarChar, null);
            // DeviceTypeId is only the default; when TypeName is not null the batch overwrites it
            // with the highest matching ControllerTypeID. If no name matches, MAX returns NULL and
            // the column becomes NULL.
            link.AddParameter("@ControllerTypeID", dto.DeviceTypeId, SqlDbType.Int, null);
            link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar, null);
            // Matched against SubSystems.GUID. When no row matches, RAISERROR with severity 16 and
            // RETURN end the batch before any UPDATE runs.
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            // Resolves the ControllerID that keys every UPDATE in the batch, including the
            // optional UI_Controllers one.
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);

            // Both coordinates are always added as parameters, even when the UI_Controllers update
            // is not appended below.
            link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float, null);
            link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float, null);

            var query = @"
                DECLARE @deviceID int
                DECLARE @SystemId int
                DECLARE @message nvarchar(1000)

                SET @SystemId = (SELECT SubSystemID FROM SubSystems WHERE GUID = @AssetSystemUid)
                IF @SystemId IS NULL
                BEGIN
                    SET @message = CONCAT('SystemUid not found in table SubSystems: SystemUid = ', @AssetSystemUid)
                    RAISERROR(@message, 16, 1)
                    RETURN
                END

                SET @deviceID = (SELECT ControllerID FROM Controllers WHERE GUID = @GUID)
                IF @deviceID IS NULL
                BEGIN
                    SET @message = CONCAT('Asset Uid not found. GUID not present in table Controllers: GUID = ', @GUID)
                    RAISERROR(@message, 16, 1)
                    RETURN
                END 
                    IF @TypeName IS NOT NULL
                    BEGIN
                        
                        SET @ControllerTypeID = 
                            (SELECT Max(ControllerTypeID) FROM ControllerTypes WHERE Name = @TypeName)
                    END
                
            UPDATE Controllers 
                SET
                     [SubSystemID] = @SystemId
                    ,[Description] = @Description
                    ,[ExternalId] = @ExternalId
                    ,[ExternalCode] = @ExternalCode
                
                    ,[ControllerTypeID] = @ControllerTypeID
                
                    ,[LastUpdate] = GETDATE()
                    
                    ,[RoadsideUnitID] = @RoadsideUnitID
                    
                WHERE ControllerID = @deviceID

                
                UPDATE [ControllerBaseParameters]
                SET [CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                WHERE ControllerID = @deviceID

                UPDATE Intersections
                 SET 
                   [Description] = @IntersectionDescription
                   ,[ExternalCode] = @ExternalCode
                   ,[SubSystemID] = @SystemId
                   ,[LastUpdate] = GETDATE()
                   ,[ExternalId] = @ExternalId
                WHERE ControllerID = @deviceID


                        ";
            // Both coordinates must have values. For example, latitude 45.1 with a null longitude
            // leaves UI_Controllers unchanged.
            if (dto.WGS84Latitude.HasValue)
            {
                if (dto.WGS84Longitude.HasValue)
                {
                    query += @"
                    UPDATE UI_Controllers
                    SET
                         [WGS84Latitude] = @WGS84Latitude
                        ,[WGS84Longitude] = @WGS84Longitude
                    WHERE ControllerID = @deviceID
                ";
                }
            }
            // The dto supplies this text, and it is appended after the controller lookups and
            // updates.
            query += dto.GetBaseInsertOrUpdateParametersQuery();

            return query;
        }
    }
}
