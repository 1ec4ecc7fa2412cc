/*
 * Builds a T-SQL batch that adds a subsystem, matching existing rows on Name plus ExternalID. If a
 * deleted match exists it is revived instead, and if a live match exists the batch raises an
 * error. The DTO's AssetSystemUid is stored as Name. After that step, the shared parameter script
 * from QueryExtensions runs, and the batch ends by selecting the matching row's id, GUID, name and
 * external id.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System
{
    public class SystemInsert : CommandBase<SystemDto>, IInsertCommand<SystemDto>
    {
        public SystemInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SystemDto dto)
        {
            // AssetSystemUid is bound to @Name, so the Name column holds it; SystemSelect maps
            // Name back to AssetSystemUid.
            link.AddParameter("@Name", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);

            // A new id is MAX(SubSystemID)+1, or 1 on an empty table; ids 1, 2 and 7 give 8. A
            // match with Deleted=1 is set back to 0 rather than inserted again. Any other match
            // raises a severity 16 error, and RETURN ends the batch, so neither the parameter
            // script nor the final SELECT runs.
            var script = $@"
              DECLARE @message nvarchar(1000)  
              IF (SELECT COUNT(*) FROM SubSystems WHERE Name = @Name AND [ExternalID]=@ExternalId) = 0
                BEGIN
                    DECLARE @deviceID int

                    IF (SELECT COUNT(*) FROM SubSystems) > 0
                        SET @deviceID = (SELECT MAX(SubSystemID) + 1 AS SubSystemID FROM SubSystems)
                    ELSE
                        SET @deviceID = 1
                
                    INSERT INTO [dbo].[SubSystems]
                        ([SubSystemID]
                        ,[Name]
                        ,[ExternalID]
                        
                        )
                    VALUES
                        (
                        @deviceID
                        ,@Name
                        ,@ExternalId
                        
                        )

                END
                ELSE
                BEGIN
                    IF (SELECT COUNT(*) FROM SubSystems WHERE Name = @Name AND [ExternalID]=@ExternalId AND [Deleted] =1) > 0
                    BEGIN
                        UPDATE SubSystems
                        SET Deleted = 0
                        WHERE [Name] = @Name
                            AND [ExternalID]=@ExternalId
                    END
                    ELSE
                    BEGIN
                        SET @message = CONCAT('The device is already present: ExternalId = ', @ExternalId)
                        RAISERROR(@message, 16, 1)
                        RETURN
                    END
                END
                {QueryExtensions.GetBaseInsertOrUpdateParametersQuery(dto)}
                SELECT
                         D.[SubSystemID] AS Id
                        ,D.[GUID]
                        ,D.[Name] AS AssetSystemUid
                        ,D.[ExternalID] AS ExternalId
                    FROM  SubSystems D
                    WHERE D.[Name] = @Name
                    AND D.[ExternalID]=@ExternalId
                ";

            return script;
        }
    }
}
