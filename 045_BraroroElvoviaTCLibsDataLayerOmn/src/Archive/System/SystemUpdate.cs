/*
 * Builds an UPDATE batch for a subsystem that writes Name (from AssetSystemUid) and ExternalID,
 * then appends the shared parameter script from QueryExtensions. The row is chosen by Id, or by
 * GUID when Id is 0.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System
{
    public class SystemUpdate : CommandBase<SystemDto>, IUpdateCommand<SystemDto>
    {
        public SystemUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SystemDto dto)
        {
            link.AddParameter("@Name", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@deviceID", dto.Id, SqlDbType.Int);
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);

            // With @deviceID 0, the id is looked up by GUID. If there is no match, the batch
            // raises a severity 16 error, and RETURN skips both the update and the parameter
            // script. A nonzero Id is used as given, and GUID plays no part.
            var script = $@"
                DECLARE @message nvarchar(1000)
                IF @deviceID=0
                    BEGIN
                        SET @deviceID = (SELECT SubSystemID FROM SubSystems WHERE GUID = @GUID)
                        IF @deviceID IS NULL
                        BEGIN
                            SET @message = CONCAT('Asset Uid not found. GUID not present in table SubSystems: GUID = ', @GUID)
                            RAISERROR(@message, 16, 1)
                            RETURN
                        END
                    END
                UPDATE SubSystems
                SET 
                    [Name] = @Name
                    ,[ExternalID] = @ExternalId
                WHERE SubSystemID = @deviceID
            {QueryExtensions.GetBaseInsertOrUpdateParametersQuery(dto)}";

            return script;
        }
    }
}
