/*
 * Builds a parameterized update for one subsystem row, keyed by id or, failing that, by GUID,
 * followed by the shared parameter upsert text that Commons builds for the subsystem device type.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SystemUpdate : CommandBase<SystemDto>, IUpdateCommand<SystemDto>
    {
        public SystemUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// The parameters are registered on the link before the SQL is returned; the SQL refers to
        /// them only by name.
        /// </summary>
        protected override string GetExecuteQuery(SystemDto dto)
        {
            link.AddParameter("@Name", dto.AssetSystemUid, SqlDbType.NVarChar, 255);
            link.AddParameter("@ExternalId", dto.ExternalId, SqlDbType.NVarChar, 255);
            link.AddParameter("@deviceID", dto.Id);
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);

            // An Id of 0 makes the batch look the row up by GUID; if no row matches, RAISERROR at
            // severity 16 reports the GUID and RETURN stops the batch before the UPDATE runs.
            return $@"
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
            " + Commons.GetBaseInsertOrUpdateParametersQuery(dto, OmniaDeviceType.SubSystem);
        }
    }
}
