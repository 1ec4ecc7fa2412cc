/*
 * Inserts a subsystem, or revives a soft-deleted one, in a single batch, then upserts its
 * parameters and returns the row. The subsystem is identified by the pair of Name, bound from
 * AssetSystemUid, and ExternalId.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SystemInsert : CommandBase<SystemDto>, IInsertCommand<SystemDto>
    {
        public SystemInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SystemDto dto)
        {
            // Name takes the DTO's AssetSystemUid, and the final select maps Name back to
            // AssetSystemUid, so the value round-trips under that name.
            this.link.AddParameter("@Name", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            // A new row's id is one more than the current maximum SubSystemID, or 1 for an empty
            // table; a maximum of 7 gives 8. If the pair exists with Deleted = 1, the row is
            // undeleted. If it exists and is not deleted, RAISERROR at severity 16 reports it by
            // ExternalId, and RETURN ends the batch before the parameter and select parts run.
            return @"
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
                " + Commons.GetBaseInsertOrUpdateParametersQuery(dto, OmniaDeviceType.SubSystem) + @"
                SELECT
                         D.[SubSystemID] AS Id
                        ,D.[GUID]
                        ,D.[Name] AS AssetSystemUid
                        ,D.[ExternalID] AS ExternalId
                    FROM  SubSystems D
                    WHERE D.[Name] = @Name
                    AND D.[ExternalID]=@ExternalId
                ";
        }
    }
}
