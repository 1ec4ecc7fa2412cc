/*
 * Builds T-SQL scripts that insert, update and read device rows. Table and column names come from
 * the DeviceType of the DTO: a Detector uses Detectors, DetectorID, DetectorTypes and
 * UI_Detectors. The insert and update builders bind values as parameters on the given
 * IDatabaseLink while they assemble the text, so the bound parameters and the @names in the text
 * must stay in step for each device type. Both builders append GetOrInsertDeviceType, which needs
 * @SystemId set earlier in the script, and GetBaseInsertOrUpdateParametersQuery, which needs
 * @deviceID set. Each script keeps a ***Device fields*** marker (the insert also has ***Device
 * values***), and per-device command classes replace it with their own columns.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using System;
using System.Data;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    internal static class QueryExtensions
    {
        /// <summary>
        /// Binds the shared insert parameters on link and returns the insert script; the caller
        /// must still replace both markers and run the text on that same link. The script looks up
        /// the subsystem by AssetSystemUid and revives a soft-deleted row with the same ExternalId
        /// in that subsystem. Otherwise it picks an ID, then inserts the device, its UI
        /// coordinates, its type and its parameters. It ends by selecting the Id and GUID of the
        /// affected row.
        /// </summary>
        internal static string GetBaseInsertQuery(this IDatabaseLink link, DeviceDtoBase dto)
        {
            // deviceType drives every table name and every branch below.
            var deviceType = dto.GetType().GetDeviceType();

            link.AddParameter("@deviceID", dto.Id, SqlDbType.Int);
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId , SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            // Intersection and Stage have no type table, so neither @<Type>TypeID nor @TypeName is
            // bound. The later switches that append GetOrInsertDeviceType and the TypeID column
            // must list the same two cases, or the script would refer to an unbound variable.
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    // For a Detector DTO this binds @DetectorTypeID; when that value is NULL and
                    // the type name is not, GetOrInsertDeviceType finds or creates the type by
                    // name.
                    link.AddParameter("@" + deviceType.ToString() + "TypeID", dto.DeviceTypeId, SqlDbType.Int);
                    link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
                    break;
            }
            // These four types get no AreaID column; the same condition is repeated for the column
            // list and the values list below, and all three must agree.
            if (!(deviceType == DeviceType.Controller || 
                  deviceType == DeviceType.DetectionUnit ||
                  deviceType == DeviceType.SignalGroup ||
                  deviceType == DeviceType.Stage))
            {
                link.AddParameter("@AreaID", dto.AreaId, SqlDbType.Int);
            }
            // New rows always start as not deleted.
            link.AddParameter("@Deleted", 0, SqlDbType.Bit);
            // SignalGroup and Stage keep no coordinates, which matches the skipped UI_ insert
            // further down.
            switch (deviceType)
            {
                case DeviceType.SignalGroup:
                case DeviceType.Stage:
                    break;
                default:
                    link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
                    link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);
                    break;
            }

            // One transaction covers the lookup, the duplicate handling and every insert, so the
            // CATCH block can roll them all back together. An empty or NULL ExternalId skips the
            // duplicate check, since NULL <> '' is not true. A soft-deleted match is revived with
            // Deleted = 0 and @Insert = 0, so no new row is written; a live match raises an error.
            // ID choice: an Id above 0 that is free is kept. If Id 7 is taken and the maximum is
            // 9, it becomes 0 and then 10. Id 0 on an empty table gives 1.
            var query = $@"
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
                    IF (SELECT COUNT(*) FROM {deviceType.ToString()}s WHERE SubSystemID = @SystemId AND ExternalId = @ExternalId) > 0
                    BEGIN
                        IF (SELECT COUNT(*) FROM {deviceType.ToString()}s 
                            WHERE SubSystemID = @SystemId AND ExternalId = @ExternalId AND Deleted = 1) > 0
                        BEGIN
                            UPDATE {deviceType.ToString()}s
                            SET Deleted = 0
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
                        IF (SELECT COUNT(*) FROM {deviceType.ToString()}s WHERE {deviceType.ToString()}ID=@deviceID) > 0
                            SET @deviceID = 0
                    END
                    IF (@deviceID = 0)                        
                    BEGIN
                        IF (SELECT COUNT(*) FROM {deviceType.ToString()}s) > 0
                            SET @deviceID = (SELECT MAX({deviceType.ToString()}ID) + 1 AS deviceID FROM {deviceType.ToString()}s)
                         ELSE
                            SET @deviceID = 1

                    END
            ";
            // This fragment lands inside the IF(@Insert=1) block, after @SystemId is set, so a
            // type is only found or created for a real insert and its ID feeds the INSERT below.
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    query += GetOrInsertDeviceType(deviceType);
                    break;
            }
            // The column list and the VALUES list are built in parallel; each optional column
            // added here gets a matching value appended in the same order below.
            query += $@"                

                INSERT INTO {deviceType.ToString()}s
                    ([{deviceType.ToString()}ID]
                    ,[SubSystemID]
                    ,[Description]
                    ,[ExternalId]
                    ,[ExternalCode]";
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    query += $@"
                           ,[{deviceType.ToString()}TypeID]
                ";
                    break;
            }

            if (!(deviceType == DeviceType.Controller ||
                 deviceType == DeviceType.DetectionUnit ||
                 deviceType == DeviceType.SignalGroup ||
                 deviceType == DeviceType.Stage))
            {
                query += @"
                           ,[AreaID]
                ";
            }
            // Visible, Deleted and LastUpdate are written for every type; the caller replaces
            // ***Device fields*** with extra columns, each led by a comma.
            query += $@"
                           ,[Visible]
                           ,[Deleted]
                           ,[LastUpdate]
                            ***Device fields***
                            )
                     VALUES
                           (@deviceID
                           ,@SystemId
                           ,@Description
                           ,@ExternalId
                           ,@ExternalCode
                ";
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    query += $@"
                           ,@{deviceType.ToString()}TypeID
                ";
                    break;
            }

            if (!(deviceType == DeviceType.Controller ||
                 deviceType == DeviceType.DetectionUnit ||
                 deviceType == DeviceType.SignalGroup ||
                 deviceType == DeviceType.Stage))
            {
                query += @"
                           ,@AreaID
                ";
            }
            // The values line up with the columns: 1 for Visible, the bound 0 for Deleted and
            // GETDATE() for LastUpdate, followed by whatever the caller puts at ***Device
            // values***, in its own column order.
            query += $@"
                           ,1
                           ,@Deleted
                           ,GETDATE()
                            ***Device values***
                    )

                ";

            // Coordinates go to a separate UI_<Type>s row keyed by the same device ID; this row is
            // inserted even when both coordinates are null.
            switch (deviceType)
            {
                case DeviceType.SignalGroup:
                case DeviceType.Stage:
                    break;
                default:
                    query += $@"
                    INSERT INTO UI_{deviceType.ToString()}s
                        ([{deviceType.ToString()}ID]
                        ,[WGS84Latitude]
                        ,[WGS84Longitude]
                        )
                    VALUES
                        (@deviceID
                        ,@WGS84Latitude
                        ,@WGS84Longitude
                        )

                ";
                    break;
            }

            // Parameter values are written after the device row exists, keyed by the final
            // @deviceID; when the DTO has no parameters nothing is appended.
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    query += GetBaseInsertOrUpdateParametersQuery(dto);
                    break;
            }


            // The leading END closes IF(@Insert=1). The SELECT returns the new row, or after a
            // revive the row matched by subsystem and ExternalId. In CATCH, the error is raised
            // again with its original message, severity and state, and the transaction is rolled
            // back.
            query += $@"
                END
                SELECT
                     D.[{deviceType.ToString()}ID] AS Id
                    ,D.[GUID]
                FROM  {deviceType.ToString()}s D
                WHERE (@Insert = 1 AND D.[{deviceType.ToString()}ID] = @deviceID)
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

            // Only identifying fields are logged; the script and the parameter values are not.
            Logger.Debug(
                "Request Insert {0}. SubSystem GUID: {1} --- ExternalId: {2} --- Description: {3} ", 
                new object[]
                {
                    deviceType.ToString(),
                    dto.AssetSystemUid,
                    dto.ExternalId,
                    dto.Description
                });

            return query;


        }


        internal static string GetBaseUpdateQuery(this IDatabaseLink link, DeviceDtoBase dto)
        {
            var deviceType = dto.GetType().GetDeviceType();

            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            // @GUID identifies the row to update; the dto's Id is not bound here.
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    link.AddParameter("@" + deviceType.ToString() + "TypeID", dto.DeviceTypeId, SqlDbType.Int);
                    link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
                    break;
            }

            if (!(deviceType == DeviceType.Controller ||
                 deviceType == DeviceType.DetectionUnit ||
                 deviceType == DeviceType.Stage))
            {
                link.AddParameter("@AreaID", dto.AreaId, SqlDbType.Int);
            }
            switch (deviceType)
            {
                case DeviceType.SignalGroup:
                case DeviceType.Stage:
                    break;
                default:
                    link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
                    link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);
                    break;
            }

            // RAISERROR at severity 16 does not stop the batch, so the RETURN after each error is
            // what keeps the update from running. SubSystemID is rewritten from @AssetSystemUid,
            // so a device found by GUID can be moved to another subsystem.
            var query = $@"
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

                SET @deviceID = (SELECT {deviceType.ToString()}ID FROM {deviceType.ToString()}s WHERE GUID = @GUID)
                IF @deviceID IS NULL
                BEGIN
                    SET @message = CONCAT('Asset Uid not found. GUID not present in table {deviceType.ToString()}s: GUID = ', @GUID)
                    RAISERROR(@message, 16, 1)
                    RETURN
                END";
            // Unlike the insert, this runs whenever the device is found, so an update with a type
            // name and no type ID can still create a type row.
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    query += GetOrInsertDeviceType(deviceType);
                    break;
            }
            query += $@"
            UPDATE {deviceType.ToString()}s 
                SET
                     [SubSystemID] = @SystemId
                    ,[Description] = @Description
                    ,[ExternalId] = @ExternalId
                    ,[ExternalCode] = @ExternalCode
                ";
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    query += $@"
                    ,[{deviceType.ToString()}TypeID] = @{deviceType.ToString()}TypeID
                ";
                    break;
            }
            if (!(deviceType == DeviceType.Controller ||
                 deviceType == DeviceType.DetectionUnit ||
                 deviceType == DeviceType.Stage ||
                 deviceType == DeviceType.SignalGroup)) 
            {
                query += $@"
                    ,[AreaID] = @AreaID
                ";
            }
            // The marker comes before WHERE, so each replacement must be a comma-led SET
            // assignment.
            query += $@"
                    ,[LastUpdate] = GETDATE()
                    ***Device fields***
                WHERE {deviceType.ToString()}ID = @deviceID

                ";

            switch (deviceType)
            {
                case DeviceType.SignalGroup:
                case DeviceType.Stage:
                    break;
                default:
                    // Coordinates are rewritten only when both are present; if either is null, the
                    // UI row keeps its old values. The UPDATE changes nothing when no UI row
                    // exists for @deviceID.
                    if ((dto.WGS84Latitude != null) && (dto.WGS84Longitude != null))
                    {
                        query += $@"
                    UPDATE UI_{deviceType.ToString()}s
                    SET
                         [WGS84Latitude] = @WGS84Latitude
                        ,[WGS84Longitude] = @WGS84Longitude
                    WHERE {deviceType.ToString()}ID = @deviceID
                ";
                    }
                    break;
            }
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    // Here @deviceID is the ID found by GUID, so parameter rows attach to the
                    // updated device.
                    query += GetBaseInsertOrUpdateParametersQuery(dto);
                    break;
            }

            return query;
        }

        /// <summary>
        /// Builds a read query for one device type. It returns non-deleted rows joined to the
        /// subsystem, type and UI tables that apply to that type, and keeps one row per ExternalId
        /// and subsystem GUID. Filters are written into the text as literals: deviceId only when
        /// above 0 and guid only when not null, so 0 and null return every live device. Columns
        /// that the caller adds at ***Device fields*** can use the aliases joined for that type.
        /// </summary>
        internal static string GetBaseSelectQuery(this DeviceType deviceType, int deviceId, string guid)
        {
            // The begin and end markers are swapped for the CTE wrapper at the end, so the body
            // can be built as a plain SELECT.
            var query = $@"***Begin Query***
                SELECT
                     D.[{deviceType}ID] AS Id
                    ,D.[SubSystemID] AS SubSystemId
                    ,SS.[GUID] AS AssetSystemUid
                    ,D.[Description]
                    ,D.[ExternalId]
                    ,D.[ExternalCode]
                    ,D.[Deleted]
                    ,D.[LastUpdate]
                    ,D.[GUID]
                ";

            if (deviceType == DeviceType.Controller || 
                deviceType == DeviceType.DetectionUnit || 
                deviceType == DeviceType.Detector || 
                deviceType == DeviceType.VariableMessageSign)
            {
                query += $@"
                    ,D.[Disabled]";
            }
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.SignalGroup:
                case DeviceType.Stage:
                    break;
                default:
                    query += $@"
                    ,D.[{deviceType}TypeID] AS DeviceTypeId
                    ,DT.[Name] AS DeviceType
                    ,D.[ObjectPriorityID] AS ObjectPriorityId
                ";
                    break;
            }

            // SignalGroup and Stage belong to a controller, whose GUID comes back as ControllerUid
            // through the C join added below.
            if (deviceType == DeviceType.SignalGroup || deviceType == DeviceType.Stage)
            {
                query += $@"
                    ,C.[GUID] ControllerUid
                    ,D.[ProgressID] ProgressID
                ";
            }
            if (deviceType == DeviceType.SignalGroup)
            {
                query += $@"
                    ,D.[MaintenanceCode]
                ";
            }
            if (deviceType == DeviceType.Controller || deviceType == DeviceType.DetectionUnit)
            {
                query += $@"
                    ,I.[AreaID] AS AreaId
                    ,I.[Description] IntersectionDescription
                ";
            }
            else if (!(deviceType == DeviceType.SignalGroup || deviceType == DeviceType.Stage))
            {
                query += $@"
                    ,D.[AreaID] AS AreaId
                ";
            }
            if (deviceType == DeviceType.Controller)
            {
                query += $@"
                    ,P.CommunicationsTimeout
                    ,P.DisabledDiagnosticStatusValidation
                ";
            }
            switch (deviceType)
            {
                case DeviceType.SignalGroup:
                case DeviceType.Stage:
                    break;
                default:
                    query += $@"
                    ,UI.WGS84Latitude
                    ,UI.WGS84Longitude
                ";
                    break;
            }

            // rn numbers the rows within each pair of ExternalId and subsystem GUID, and the outer
            // query keeps only rn = 1. Caller columns are inserted after rn and before FROM.
            query += $@"
                    ,ROW_NUMBER() OVER( 
                                PARTITION BY D.[externalid], SS.[guid] 
                                ORDER BY D.[externalid], SS.[guid]) AS rn
                    ***Device fields***";

            query += $@"
                FROM  {deviceType}s D ";

            query += $@"
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                ";

            if (deviceType == DeviceType.Controller) //Intersections are controllers
            {
                query += $@"
                LEFT JOIN 
                Intersections I ON D.{deviceType}ID = I.{deviceType}ID 
                ";

                query += $@"
                LEFT JOIN 
                [ControllerBaseParameters] P ON D.[ControllerID] = P.[ControllerID]
                ";
            }
            if (deviceType == DeviceType.SignalGroup || deviceType == DeviceType.Stage)
            {
                query += $@"
                LEFT JOIN 
                [Controllers] C ON D.[ControllerID] = C.[ControllerID]
                ";
            }
            else if (deviceType == DeviceType.Controller)
            {
                query += $@"
                LEFT JOIN
                UI_Intersections UI ON I.IntersectionID = UI.IntersectionID
                ";
            }
            else
            {
                query += $@"
                LEFT JOIN
                UI_{deviceType}s UI ON D.{deviceType}ID = UI.{deviceType}ID
                ";
            }

            // No column of TM is selected here; columns inserted at the device-fields marker can
            // use it.
            if (deviceType == DeviceType.Detector || deviceType == DeviceType.EnvironmentSensor ) 
            {
                query += $@"
                LEFT JOIN 
                TM_{deviceType}Parameters TM ON D.{deviceType}ID = TM.{deviceType}ID 
                ";
            }
            if (deviceType == DeviceType.DetectionUnit)
            {
                query += $@"
                LEFT JOIN 
                Intersections I ON D.IntersectionID = I.IntersectionID 
                ";
            }

            // Intersection and Stage have no <Type>Types table to join.
            switch (deviceType)
            {
                case DeviceType.Intersection:
                case DeviceType.Stage:
                    break;
                default:
                    query += $@"
                LEFT JOIN 
                {deviceType}Types DT ON D.{deviceType}TypeID = DT.{deviceType}TypeID 
                ";
                    break;
            }

            query += $@"
                WHERE D.Deleted=0
                ";

            // deviceId is an int, so it is formatted straight into the text; 0 or a negative value
            // leaves the ID unfiltered.
            if (deviceId > 0)
            {
                query += $@"
                AND D.{deviceType}ID = {deviceId}
                ";
            }
            // Single quotes in guid are doubled, so ab'c becomes 'ab''c'.
            if (guid != null)
            {
                query += $@"
                AND D.[GUID] = '{EscapeSqlLiteral(guid)}'
                ";
            }

            query += @"***End Query***";

            // The leading semicolon ends any earlier statement, which T-SQL requires before a WITH
            // that starts a CTE.
            query = query.Replace("***Begin Query***",
                                  ";WITH cte AS (");

            query = query.Replace("***End Query***", @") 
                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1");
            return query;
        }

        private static string GetOrInsertDeviceType(this DeviceType deviceType)
        {
            return $@"
                IF @{deviceType.ToString()}TypeID IS  NULL AND (@TypeName IS NOT NULL)
                BEGIN
                IF( Select COUNT(CT.{deviceType.ToString()}TypeID) 
                        from {deviceType.ToString()}Types CT left join {deviceType.ToString()}s D 
                            on D.{deviceType.ToString()}TypeID = CT.{deviceType.ToString()}TypeID
                        where CT.Name = @TypeName AND (SubSystemID = @SystemId OR IsNUll (SubSystemID,0)=0))= 0
                BEGIN
                    SET @{deviceType.ToString()}TypeID = IsNull((SELECT Max({deviceType.ToString()}TypeID) FROM {deviceType.ToString()}Types)+1,1)
                    INSERT INTO {deviceType.ToString()}Types
                    (
                        {deviceType.ToString()}TypeID
                        , Name
                    )VALUES
                    (
                        @{deviceType.ToString()}TypeID
                        ,@TypeName
                    )
                END
                ELSE
                BEGIN
                    SET @{deviceType.ToString()}TypeID = (
                        SELECT Max({deviceType.ToString()}TypeID) FROM {deviceType.ToString()}Types WHERE Name = @TypeName
                        )
              	END
                END
                ";
        }

        internal static string GetBaseInsertOrUpdateParametersQuery(this DeviceDtoBase dto)
        {
            // With no parameters the DECLAREs are left out too, so nothing at all is appended.
            if (dto.Parameters.Count == 0) return string.Empty;

            // These are declared once for the whole loop, because T-SQL does not allow a variable
            // to be declared twice in one batch.
            var deviceParameterSql = @"DECLARE @ASSETPARAMETERID INT DECLARE @ASSETPARAMETERVALUEID INT";
            foreach (var prm in dto.Parameters)
            {
                var key = EscapeSqlLiteral(prm.Key);
                // The pattern fails on null, so a null value writes NULL instead of a quoted
                // string.
                var value = EscapeSqlLiteral(prm.Value) is string v ? $"'{v}'" : "NULL";
                // The ID is reset to -1 because SELECT @var = ... leaves the variable unchanged
                // when no row matches; without the reset, a missing definition would reuse the
                // previous key's ID. @ASSETPARAMETERVALUEID is reset to NULL for the same reason.
                // New value IDs continue from MAX, or start at -2147483647 (one above the int
                // minimum) on an empty table.
                deviceParameterSql += $@"
                SET @ASSETPARAMETERID = -1

                IF NOT EXISTS (SELECT 1 FROM {dto.GetType().GetDeviceType().ToString()}Parameters WHERE ParameterKey = '{key}')
                BEGIN
                INSERT INTO {dto.GetType().GetDeviceType().ToString()}Parameters (
                    [{dto.GetType().GetDeviceType().ToString()}ParameterID],
                    [ParameterLabel],
                    [ParameterKey],
                    [MultiValues],
                    [ParameterTypeID],
	                [Visible],
                    [System],
                    [UserEditable],
                    [ShowInReports],
                    [SystemEditable])
                SELECT ISNULL(MAX({dto.GetType().GetDeviceType().ToString()}ParameterID), 0)+1,
                    '{key}',
                    '{key}',
                    0,
                    1,
                    1,
                    0,
                    0,
                    1,
                    0 FROM {dto.GetType().GetDeviceType().ToString()}Parameters
                END

                SELECT @ASSETPARAMETERID={dto.GetType().GetDeviceType().ToString()}ParameterID 
                FROM {dto.GetType().GetDeviceType().ToString()}Parameters
                WHERE ParameterKey = '{key}'

                IF @ASSETPARAMETERID != -1
                BEGIN 
					SET @ASSETPARAMETERVALUEID = NULL
					SELECT @ASSETPARAMETERVALUEID=ParameterValueID 
                        FROM {dto.GetType().GetDeviceType().ToString()}ParameterValues 
                        WHERE {dto.GetType().GetDeviceType().ToString()}ID = @deviceID AND {dto.GetType().GetDeviceType().ToString()}ParameterID = @ASSETPARAMETERID
					IF @ASSETPARAMETERVALUEID IS NULL
					BEGIN
						INSERT INTO {dto.GetType().GetDeviceType().ToString()}ParameterValues (
                            [ParameterValueID],
                            [{dto.GetType().GetDeviceType().ToString()}ID],
                            [{dto.GetType().GetDeviceType().ToString()}ParameterID],
                            [ParameterValue])
						SELECT 
                            ISNULL(MAX(ParameterValueID), -2147483648)+1,
                            @deviceID,
                            @ASSETPARAMETERID,{value}
                        FROM {dto.GetType().GetDeviceType().ToString()}ParameterValues
					END ELSE
					BEGIN
                        UPDATE {dto.GetType().GetDeviceType().ToString()}ParameterValues 
                        SET [ParameterValue] = {value} 
                        WHERE ParameterValueID = @ASSETPARAMETERVALUEID
					END
                END
                ";

            }
            return deviceParameterSql;
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a T-SQL string literal, turning it's
        /// into it''s. Returns null when the value or its ToString result is null.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }

    }
}
