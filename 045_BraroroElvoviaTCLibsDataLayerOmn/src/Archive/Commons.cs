/*
 * Builds the T-SQL text shared by the Omnia device commands, deriving every table and column name
 * from the OmniaDeviceType name plus a suffix; for example, Camera gives Cameras, CameraID,
 * CameraTypes and UI_Cameras. The insert and update builders add their values as parameters on the
 * supplied link. They return a script whose "***Device fields***" marker, plus "***Device
 * values***" for insert, a device command replaces with its own columns. Both append fragments
 * from GetOrInsertDeviceType and GetBaseInsertOrUpdateParametersQuery, which read @SystemId and
 * @deviceID, so those fragments only work after the enclosing script declares them. The select and
 * delete builders filter on or set the Deleted flag.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using global::System.Data;

    /// <summary>
    /// Class that holds common query methods
    /// </summary>
    public static class Commons
    {
        /// <summary>
        /// Get Sql query for insert a device base on the specified parameters
        /// </summary>
        /// <param name="dto">The dto</param>
        /// <param name="deviceType">Type of the device</param>
        /// <param name="link">(IDatabaseLink) Database link</param>
        /// <returns>Query string</returns>
        public static string GetBaseInsertQuery(BaseDto dto, OmniaDeviceType deviceType, IDatabaseLink link)
        {
            // Each parameter added here has a matching reference in the script below. The switch
            // and if blocks use the same device-type conditions as the matching column blocks
            // further down, so changing one side requires changing the other.
            link.AddParameter("@deviceID", dto.Id, SqlDbType.Int);
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);

            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    // The name follows the device type, for example @CameraTypeID for Camera; the
                    // script from GetOrInsertDeviceType may overwrite it.
                    link.AddParameter("@" + deviceType.ToString() + "TypeID", dto.DeviceTypeId, SqlDbType.Int);
                    link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
                    break;
            }

            if (deviceType != OmniaDeviceType.Controller && deviceType != OmniaDeviceType.DetectionUnit
                && deviceType != OmniaDeviceType.SignalGroup && deviceType != OmniaDeviceType.Stage)
            {
                link.AddParameter("@AreaID", dto.AreaId, SqlDbType.Int);
            }

            // New rows are always written as not deleted; a revived row is instead set to Deleted
            // = 0 by the UPDATE in the script.
            link.AddParameter("@Deleted", 0, SqlDbType.Bit);

            switch (deviceType)
            {
                case OmniaDeviceType.SignalGroup:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
                    link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);
                    break;
            }

            // Runs in a transaction and resolves @SystemId from @AssetSystemUid first. When
            // ExternalId is not empty and a row with it exists in that subsystem, a soft-deleted
            // row is revived and @Insert becomes 0; otherwise a severity 16 error is raised. A new
            // row keeps the requested id only when it is positive and free, else takes MAX+1, or 1
            // for an empty table. Example: ids 1 to 7 exist and dto.Id is 5, so 5 is taken, reset
            // to 0, and 8 is used; dto.Id 20 would be kept.
            string query = @"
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
                    IF (SELECT COUNT(*) FROM " + deviceType.ToString() + @"s WHERE SubSystemID = @SystemId AND ExternalId = @ExternalId) > 0
                    BEGIN
                        IF (SELECT COUNT(*) FROM " + deviceType.ToString() + @"s 
                            WHERE SubSystemID = @SystemId AND ExternalId = @ExternalId AND Deleted = 1) > 0
                        BEGIN
                            UPDATE " + deviceType.ToString() + @"s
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
                        IF (SELECT COUNT(*) FROM " + deviceType.ToString() + @"s WHERE " + deviceType.ToString() + @"ID=@deviceID) > 0
                            SET @deviceID = 0
                    END
                    IF (@deviceID = 0)                        
                    BEGIN
                        IF (SELECT COUNT(*) FROM " + deviceType.ToString() + @"s) > 0
                            SET @deviceID = (SELECT MAX(" + deviceType.ToString() + @"ID) + 1 AS deviceID FROM " + deviceType.ToString() + @"s)
                         ELSE
                            SET @deviceID = 1

                    END
            ";

            // Appended after @SystemId is set, because the type lookup filters by subsystem;
            // Intersection and Stage have no type table here.
            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += GetOrInsertDeviceType(deviceType);
                    break;
            }

            // The column list is built with the same conditions and in the same order as the
            // VALUES list below, so each column lines up with its value.
            query += @"                

                INSERT INTO " + deviceType.ToString() + @"s
                    ([" + deviceType.ToString() + @"ID]
                    ,[SubSystemID]
                    ,[Description]
                    ,[ExternalId]
                    ,[ExternalCode]";

            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += @"
                           ,[" + deviceType.ToString() + @"TypeID]
                ";
                    break;
            }

            if (deviceType != OmniaDeviceType.Controller && deviceType != OmniaDeviceType.DetectionUnit
                 && deviceType != OmniaDeviceType.SignalGroup && deviceType != OmniaDeviceType.Stage)
            {
                query += @"
                           ,[AreaID]
                ";
            }

            // The caller must replace both markers with matching comma-led column names and
            // values, since the asterisk text is not valid SQL.
            query += @"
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
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += @"
                           ,@" + deviceType.ToString() + @"TypeID
                ";
                    break;
            }

            if (deviceType != OmniaDeviceType.Controller && deviceType != OmniaDeviceType.DetectionUnit
                 && deviceType != OmniaDeviceType.SignalGroup && deviceType != OmniaDeviceType.Stage)
            {
                query += @"
                           ,@AreaID
                ";
            }

            // Visible is fixed to 1 and LastUpdate to the server time, matching the column order
            // above.
            query += @"
                           ,1
                           ,@Deleted
                           ,GETDATE()
                            ***Device values***
                    )

                ";

            // Coordinates go to the separate UI_ table keyed by the same id. SignalGroup and Stage
            // get no UI_ row, matching the skipped coordinate parameters.
            switch (deviceType)
            {
                case OmniaDeviceType.SignalGroup:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += @"
                    INSERT INTO UI_" + deviceType.ToString() + @"s
                        ([" + deviceType.ToString() + @"ID]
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

            // This text lands before the END that closes IF(@Insert=1), so a revived device keeps
            // its stored parameter values.
            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += GetBaseInsertOrUpdateParametersQuery(dto, deviceType);
                    break;
            }

            // The END closes the IF(@Insert=1) block, so the SELECT runs for both inserted and
            // revived rows. It finds an inserted row by @deviceID and a revived row by subsystem
            // and ExternalId.
            query += @"
                END
                SELECT
                     D.[" + deviceType.ToString() + @"ID] AS Id
                    ,D.[GUID]
                FROM  " + deviceType.ToString() + @"s D
                WHERE (@Insert = 1 AND D.[" + deviceType.ToString() + @"ID] = @deviceID) OR (@Insert = 0 AND SubSystemID = @SystemId AND ExternalId = @ExternalId)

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
            // Only logs the request; the query is returned, not executed, so this entry does not
            // mean the insert succeeded.
            Logger.Debug(
                "Commons.GetBaseInsertQuery() Request Insert {0}. SubSystem GUID: {1} --- ExternalId: {2} --- Description: {3} ",
                new object[] { deviceType.ToString(), dto.AssetSystemUid, dto.ExternalId, dto.Description }
            );
            return query;
        }

        /// <summary>
        /// Get Sql query that resolves the device type id by name, inserting the type when it does not exist
        /// </summary>
        /// <param name="deviceType">Type of the device</param>
        /// <returns>Query string</returns>
        private static string GetOrInsertDeviceType(OmniaDeviceType deviceType)
        {
            // The returned text reads @SystemId and the @{Type}TypeID and @TypeName parameters, so
            // it must be appended after the caller has set them.
            string query = "";

            if (deviceType != OmniaDeviceType.Controller)
            {
                // A supplied type id wins; the name is used only when the id is null and a name is
                // given. The count keeps types with that name that no device uses or that a device
                // in this subsystem uses; when none qualify, a new type gets MAX+1, or 1 for an
                // empty table. Example: "Dome" exists as id 3 but only devices of another
                // subsystem use it, so the count is 0 and a second "Dome" with a new id is
                // inserted. Otherwise the highest id with that name is taken.
                query += @"
                IF @" + deviceType.ToString() + "TypeID IS " + @" NULL AND (@TypeName IS NOT NULL)
                BEGIN
                IF( Select COUNT(CT." + deviceType.ToString() + @"TypeID) 
                        from " + deviceType.ToString() + @"Types CT left join " + deviceType.ToString() + @"s D 
                            on D." + deviceType.ToString() + @"TypeID = CT." + deviceType.ToString() + @"TypeID
                        where CT.Name = @TypeName AND (SubSystemID = @SystemId OR IsNUll (SubSystemID,0)=0))= 0
                BEGIN
                    SET @" + deviceType.ToString() + @"TypeID = IsNull((SELECT Max(" + deviceType.ToString() + @"TypeID) FROM " + deviceType.ToString() + @"Types)+1,1)
                    INSERT INTO " + deviceType.ToString() + @"Types
                    (
                        " + deviceType.ToString() + @"TypeID
                        , Name
                    )VALUES
                    (
                        @" + deviceType.ToString() + @"TypeID
                        ,@TypeName
                    )
                END
                ELSE
                BEGIN
                    SET @" + deviceType.ToString() + @"TypeID = (
                        SELECT Max(" + deviceType.ToString() + @"TypeID) FROM " + deviceType.ToString() + @"Types WHERE Name = @TypeName
                        )
              	END
                END
                ";
            }
            else
            {
                // Controller types are only looked up and never inserted. A given name replaces
                // any supplied id, and an unknown name leaves the id NULL.
                query += @" 
                    IF @TypeName IS NOT NULL
                    BEGIN
                        
                        SET @" + deviceType.ToString() + @"TypeID = 
                            (SELECT Max(ControllerTypeID) FROM ControllerTypes WHERE Name = @TypeName)
                    END
                ";
            }

            return query;
        }

        /// <summary>
        /// Get Sql query for update a device base on the specified parameters 
        /// </summary>
        /// <param name="dto">The dto</param>
        /// <param name="deviceType">Type of the device</param>
        /// <param name="link">(IDatabaseLink) Database link</param>
        /// <returns>Query string</returns>
        public static string GetBaseUpdateQuery(BaseDto dto, OmniaDeviceType deviceType, IDatabaseLink link)
        {
            // Unlike the insert, this adds @GUID and no @deviceID, because the script resolves the
            // device id from the GUID itself.
            link.AddParameter("@AssetSystemUid", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@Description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalCode", dto.ExternalCode, SqlDbType.NVarChar, 255);
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);

            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    link.AddParameter("@" + deviceType.ToString() + "TypeID", dto.DeviceTypeId, SqlDbType.Int);
                    link.AddParameter("@TypeName", dto.DeviceType, SqlDbType.NVarChar);
                    break;
            }

            if (deviceType != OmniaDeviceType.Controller && deviceType != OmniaDeviceType.DetectionUnit && deviceType != OmniaDeviceType.Stage)
            {
                link.AddParameter("@AreaID", dto.AreaId, SqlDbType.Int);
            }

            switch (deviceType)
            {
                case OmniaDeviceType.SignalGroup:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    link.AddParameter("@WGS84Latitude", dto.WGS84Latitude, SqlDbType.Float);
                    link.AddParameter("@WGS84Longitude", dto.WGS84Longitude, SqlDbType.Float);
                    break;
            }

            // No transaction wraps this script. A missing subsystem or unknown GUID raises a
            // severity 16 error and returns before any UPDATE. The device is found by GUID alone,
            // whether or not it is soft-deleted, and SubSystemID is then overwritten with the
            // resolved subsystem.
            string query = @"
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

                SET @deviceID = (SELECT " + deviceType.ToString() + @"ID FROM " + deviceType.ToString() + @"s WHERE GUID = @GUID)
                IF @deviceID IS NULL
                BEGIN
                    SET @message = CONCAT('Asset Uid not found. GUID not present in table " + deviceType.ToString() + @"s: GUID = ', @GUID)
                    RAISERROR(@message, 16, 1)
                    RETURN
                END";

            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += GetOrInsertDeviceType(deviceType);
                    break;
            }

            query += @"
            UPDATE " + deviceType.ToString() + @"s 
                SET
                     [SubSystemID] = @SystemId
                    ,[Description] = @Description
                    ,[ExternalId] = @ExternalId
                    ,[ExternalCode] = @ExternalCode
                ";

            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += @"
                    ,[" + deviceType.ToString() + @"TypeID] = @" + deviceType.ToString() + @"TypeID
                ";
                    break;
            }

            if (deviceType != OmniaDeviceType.Controller && deviceType != OmniaDeviceType.DetectionUnit
               && deviceType != OmniaDeviceType.Stage && deviceType != OmniaDeviceType.SignalGroup)
            {
                query += @"
                    ,[AreaID] = @AreaID
                ";
            }

            // The marker sits after LastUpdate and before WHERE, so its replacement must be
            // comma-led SET assignments, as CameraUpdate supplies.
            query += @"
                    ,[LastUpdate] = GETDATE()
                    ***Device fields***
                WHERE " + deviceType.ToString() + @"ID = @deviceID

                ";

            switch (deviceType)
            {
                case OmniaDeviceType.SignalGroup:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    // UI_ coordinates change only when both values are present, so one missing
                    // coordinate leaves the stored pair as it was. This only updates an existing
                    // UI_ row and never inserts one.
                    if (dto.WGS84Latitude.HasValue && dto.WGS84Longitude.HasValue)
                    {
                        query += @"
                    UPDATE UI_" + deviceType.ToString() + @"s
                    SET
                         [WGS84Latitude] = @WGS84Latitude
                        ,[WGS84Longitude] = @WGS84Longitude
                    WHERE " + deviceType.ToString() + @"ID = @deviceID
                ";
                    }
                    break;
            }

            // Unlike the insert, parameter values are written on every update, using the @deviceID
            // resolved from the GUID.
            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += GetBaseInsertOrUpdateParametersQuery(dto, deviceType);
                    break;
            }

            return query;
        }

        /// <summary>
        /// Gets the base select query.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <returns></returns>
        public static string GetBaseSelectQuery(int deviceId, OmniaDeviceType deviceType)
        {
            // The Begin and End markers are swapped for a CTE wrapper at the end. "***Device
            // fields***" is left for the caller, whose extra columns follow rn and can use the
            // aliases D, SS, UI, C, I, P, TM and DT where those tables are joined.
            string query = @"***Begin Query***
                SELECT
                     D.[" + deviceType.ToString() + @"ID] AS Id
                    ,D.[SubSystemID] AS SubSystemId
                    ,SS.[GUID] AS AssetSystemUid
                    ,D.[Description]
                    ,D.[ExternalId]
                    ,D.[ExternalCode]
                    ,D.[Deleted]
                    ,D.[LastUpdate]
                    ,D.[GUID]
                ";

            // Intersection, SignalGroup and Stage return no type or priority columns.
            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.SignalGroup:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += @"
                    ,D.[" + deviceType.ToString() + @"TypeID] AS DeviceTypeId
                    ,DT.[Name] AS DeviceType
                    ,D.[ObjectPriorityID] AS ObjectPriorityId
                ";
                    break;
            }

            if (deviceType == OmniaDeviceType.SignalGroup || deviceType == OmniaDeviceType.Stage)
            {
                query += @"
                    ,C.[GUID] ControllerUid
                    ,D.[ProgressID] ProgressID
                ";
            }

            if (deviceType == OmniaDeviceType.SignalGroup)
            {
                query += @"
                    ,D.[MaintenanceCode]
                ";
            }

            // Controller and DetectionUnit read AreaId from their joined intersection rather than
            // their own row; SignalGroup and Stage return no AreaId.
            if (deviceType == OmniaDeviceType.Controller || deviceType == OmniaDeviceType.DetectionUnit)
            {
                query += @"
                    ,I.[AreaID] AS AreaId
                ";
            }
            else if (deviceType != OmniaDeviceType.SignalGroup && deviceType != OmniaDeviceType.Stage)
            {
                query += @"
                    ,D.[AreaID] AS AreaId
                ";
            }

            if (deviceType == OmniaDeviceType.Controller)
            {
                query += @"
                    ,P.CommunicationsTimeout
                    ,P.DisabledDiagnosticStatusValidation
                ";

            }

            switch (deviceType)
            {
                case OmniaDeviceType.SignalGroup:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += @"
                    ,UI.WGS84Latitude
                    ,UI.WGS84Longitude
                ";
                    break;
            }

            // Rows sharing ExternalId and subsystem GUID get numbers 1, 2, and so on, and the
            // wrapper keeps only rn = 1, so duplicates collapse to one row. The ORDER BY repeats
            // the partition keys, so which duplicate survives is not defined. NULL ExternalIds in
            // one subsystem share a single partition.
            query += @"
                    ,ROW_NUMBER() OVER( 
                                PARTITION BY D.[externalid], SS.[guid] 
                                ORDER BY D.[externalid], SS.[guid]) AS rn
                    ***Device fields***
                FROM  " + deviceType.ToString() + @"s D 
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                ";
            // SignalGroup and Stage join their controller to expose its GUID; every other type
            // joins its UI_ table for coordinates.
            if (deviceType == OmniaDeviceType.SignalGroup || deviceType == OmniaDeviceType.Stage)
            {
                query += @"
                LEFT JOIN 
                [Controllers] C ON D.[ControllerID] = C.[ControllerID]
                ";
            }
            else
            {
                query += @"
                LEFT JOIN
                UI_" + deviceType.ToString() + @"s UI ON D." + deviceType.ToString() + @"ID = UI." + deviceType.ToString() + @"ID
                ";
            }

            // The TM alias is not read by the base column list, so only the caller's device fields
            // can use it.
            if (deviceType == OmniaDeviceType.Detector || deviceType == OmniaDeviceType.EnvironmentSensor)
            {
                query += @"
                LEFT JOIN 
                TM_" + deviceType.ToString() + @"Parameters TM ON D." + deviceType.ToString() + @"ID = TM." + deviceType.ToString() + @"ID 
                ";
            }

            // Intersections are matched by ControllerID to supply AreaId, and
            // ControllerBaseParameters supplies the timeout and validation columns.
            if (deviceType == OmniaDeviceType.Controller)
            {
                query += @"
                LEFT JOIN 
                Intersections I ON D." + deviceType.ToString() + @"ID = I." + deviceType.ToString() + @"ID 
                ";

                query += @"
                LEFT JOIN 
                [ControllerBaseParameters] P ON D.[ControllerID] = P.[ControllerID]
                ";
            }

            // A detection unit points to its intersection by IntersectionID, the reverse of the
            // controller join.
            if (deviceType == OmniaDeviceType.DetectionUnit)
            {
                query += @"
                LEFT JOIN 
                Intersections I ON D.IntersectionID = I.IntersectionID 
                ";
            }

            switch (deviceType)
            {
                case OmniaDeviceType.Intersection:
                case OmniaDeviceType.Stage:
                    break;
                default:
                    query += @"
                LEFT JOIN 
                " + deviceType.ToString() + @"Types DT ON D." + deviceType.ToString() + @"TypeID = DT." + deviceType.ToString() + @"TypeID 
                ";
                    break;
            }

            // Soft-deleted rows are removed before row numbering, so a deleted duplicate never
            // displaces a live one.
            query += @"
                WHERE D.Deleted=0
                ";

            // The id goes into the SQL as an integer literal; zero or a negative id returns every
            // non-deleted device.
            if (deviceId > 0)
            {
                query += @"
                AND D." + deviceType.ToString() + @"ID = " + deviceId.ToString().Trim() + @"
                ";
            }

            query += @"***End Query***";

            // Gives ";WITH cte AS ( SELECT ... ) SELECT cte.* FROM cte WHERE rn = 1". The leading
            // semicolon ends any previous statement, which T-SQL requires before WITH, and the rn
            // column stays in the result.
            query = query.Replace(@"***Begin Query***", @";WITH cte AS (");
            query = query.Replace(@"***End Query***", ")" + @" 
                                                SELECT cte.* 
                                                FROM   cte 
                                                WHERE  rn = 1");

            return query;
        }

        /// <summary>
        /// Gets the delete query for device type.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="link">The link.</param>
        /// <returns></returns>
        public static string GetDeleteQueryForDeviceType(int deviceId, OmniaDeviceType deviceType, IDatabaseLink link)
        {
            // Soft delete: the row stays with Deleted = 1, so GetBaseSelectQuery skips it, and a
            // later insert with the same ExternalId in the same subsystem revives it. UI_ and
            // parameter rows are left untouched.
            link.AddParameter("@AssetId", deviceId, SqlDbType.Int);
            string query = $"UPDATE {deviceType}s SET Deleted = 1, LastUpdate = GETDATE() WHERE {deviceType}ID = @AssetId";
            return query;
        }

        /// <summary>
        /// Gets the base insert or update parameters query. The list of parameters is passed with base dto
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <returns></returns>
        public static string GetBaseInsertOrUpdateParametersQuery(BaseDto dto, OmniaDeviceType deviceType)
        {
            string query = string.Empty;
            // With no parameters the result is an empty string, so callers can append it
            // unconditionally. The fragment reads @deviceID from the enclosing script and declares
            // @ASSETPARAMETERID itself, so it can appear only once per batch.
            if (dto.Parameters.Count > 0)
            {
                query = @"DECLARE @ASSETPARAMETERID INT";
                foreach (var param in dto.Parameters)
                {
                    // Keys and values are embedded as quoted literals, not parameters; doubling
                    // single quotes keeps them inside the literal, so it's becomes 'it''s'.
                    string key = EscapeSqlLiteral(param.Key);
                    // For each key: create the definition row if missing, with id MAX+1 (or 1) and
                    // the key as label, then read its id into @ASSETPARAMETERID, which stays -1 if
                    // no row is found. Then insert or update the value row for @deviceID. A new
                    // value id is MAX+1, so an empty table starts at -2147483647, and a null value
                    // is stored as SQL NULL.
                    query += $@"
                    SET @ASSETPARAMETERID = -1

                    IF NOT EXISTS (SELECT 1 FROM {deviceType}Parameters WHERE ParameterKey = '{key}')
                    BEGIN
                    INSERT INTO {deviceType}Parameters ([{deviceType}ParameterID],[ParameterLabel],[ParameterKey],[MultiValues],[ParameterTypeID]
	                    ,[Visible],[System],[UserEditable],[ShowInReports],[SystemEditable])
                    SELECT ISNULL(MAX({deviceType}ParameterID), 0)+1,'{key}','{key}',0,1,1,0,0,1,0 FROM {deviceType}Parameters
                    END

                    SELECT @ASSETPARAMETERID={deviceType}ParameterID FROM {deviceType}Parameters WHERE ParameterKey = '{key}'

                    IF @ASSETPARAMETERID != -1
                    BEGIN 
                    IF NOT EXISTS (SELECT ParameterValueID FROM {deviceType}ParameterValues WHERE {deviceType}ID = @deviceID AND {deviceType}ParameterID = @ASSETPARAMETERID)
                    BEGIN
                    INSERT INTO {deviceType}ParameterValues ([ParameterValueID],[{deviceType}ID],[{deviceType}ParameterID],[ParameterValue])
                    SELECT ISNULL(MAX(ParameterValueID), -2147483648)+1,@deviceID,@ASSETPARAMETERID,{(param.Value == null ? "NULL" : $"'{EscapeSqlLiteral(param.Value.ToString())}'")} FROM {deviceType}ParameterValues
                    END
                    ELSE
                    UPDATE {deviceType}ParameterValues SET ParameterValue = {(param.Value == null ? "NULL" : $"'{EscapeSqlLiteral(param.Value.ToString())}'")} WHERE {deviceType}ID = @deviceID AND {deviceType}ParameterID = @ASSETPARAMETERID

                    END
                    ";
                }
            }

            return query;
        }

        /// <summary>
        /// Escapes a value to be placed inside a single-quoted SQL string literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string value)
        {
            // A null input returns null, which string interpolation writes as an empty string.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Gets the select query for device parameters.
        /// </summary>
        /// <param name="deviceType">The device type.</param>
        /// <param name="deviceId">The device id.</param>
        /// <returns></returns>
        public static string GetSelectQueryForDeviceParameters(OmniaDeviceType deviceType, int deviceId = 0)
        {
            // deviceId 0 returns values for all devices. The LEFT JOIN keeps values whose
            // parameter definition is missing, giving a NULL ParameterKey.
            return $"SELECT V.{deviceType}ID, P.ParameterKey, V.ParameterValue FROM {deviceType}ParameterValues V LEFT JOIN {deviceType}Parameters P ON P.{deviceType}ParameterID = V.{deviceType}ParameterID{(deviceId == 0 ? "" : $" WHERE V.{deviceType}ID = {deviceId}")}";
        }

        /// <summary>
        /// Gets the insert query for intersection base on the specified parameters "deviceType".
        /// </summary>
        /// <param name="deviceType">Type of the device.</param>
        /// <returns></returns>
        public static string GetInsertIntersectionQuery(OmniaDeviceType deviceType)
        {
            // The fragment reads @Description, @ExternalCode, @ExternalId and @SystemId, plus
            // @deviceID for Controller, so it must be appended into a script that declares them,
            // such as GetBaseInsertQuery's. The new id is MAX+1, or 1 for an empty table, and the
            // row gets AreaID 0, Visible 1, Deleted 0 and ProgressID 1. Other types leave
            // ControllerID NULL.
            return @"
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
                   ," + (deviceType == OmniaDeviceType.Controller ? "@deviceID" : "NULL") +
                   @"
                   ,0
                   ,@ExternalCode
                   ,@SystemId
                   ,1
                   ,0
                   ,GETDATE()
                   ,1
                   ,@ExternalId
                )
            ";
        }
    }
}
