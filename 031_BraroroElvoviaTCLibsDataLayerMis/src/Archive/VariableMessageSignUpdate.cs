/*
 * Builds the T-SQL batch that rewrites one variable message sign panel found by its GUID.
 * GetExecuteQuery puts eight DTO values on the link as parameters. The returned batch resolves the
 * style, raises an error when no row has the GUID, and then updates that row.
 * VariableMessageSignProvider.Update sends the mapped asset here and returns it only when Execute
 * reports true.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class VariableMessageSignUpdate : CommandBase<VariableMessageSignDto>, IUpdateCommand<VariableMessageSignDto>
    {
        public VariableMessageSignUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = Constants.Database;
        }

        protected override string GetExecuteQuery(VariableMessageSignDto dto)
        {
            // TOP(1) picks a single style when several share the description. With no match,
            // @styleId is NULL and the CASE in the UPDATE keeps the row's current styleId.
            link.AddParameter("@StyleDescription", dto.DeviceType, SqlDbType.NVarChar, 255);
            link.AddParameter("@description", dto.Description, SqlDbType.NVarChar, 255);
            link.AddParameter("@latitude", dto.WGS84Latitude, SqlDbType.Float);
            link.AddParameter("@longitude", dto.WGS84Longitude, SqlDbType.Float);
            // GUID is the only key the batch uses. It both locates the row and decides whether the
            // not-found error is raised.
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 255);
            link.AddParameter("@isDeleted", dto.Deleted, SqlDbType.Bit);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            // A GUID with no row raises 'Asset Uid not found...' at severity 16 and returns before
            // the UPDATE. Only style, name, description and the coordinates fall back to their
            // stored values: a NULL or empty description leaves name and description as they are,
            // and NULL coordinates keep the old ones. isDeleted, CommunicationsTimeout and
            // DisabledDiagnosticStatusValidation are always set from their parameters. So a DTO
            // with Description '', latitude 45.1 and Deleted false changes latitude, clears the
            // deleted flag and rewrites the other two columns.
            return $@"
                DECLARE @styleId int, @panelId int
                DECLARE @message nvarchar(1000)

                SET @styleId = (SELECT TOP(1) styleId FROM S_VMS_STYLES WHERE description = @StyleDescription)
        
                IF (SELECT  COUNT(*) FROM S_VMS_PANELS WHERE GUID = @GUID) = 0
                BEGIN
                    SET @message = CONCAT('Asset Uid not found. GUID not present in table S_VMS_PANELS: GUID = ', @GUID)
                    RAISERROR(@message, 16, 1)
                    RETURN
                END

                UPDATE S_VMS_PANELS
                SET [styleId] = CASE WHEN @styleId IS NULL THEN [styleId] ELSE @styleId END
                    ,[name] = CASE WHEN ISNULL(@description, '') = '' THEN [name] ELSE @description END
                    ,[description] = CASE WHEN ISNULL(@description, '') = '' THEN [description] ELSE @description END
                    ,[latitude] = CASE WHEN @latitude IS NULL THEN [latitude] ELSE @latitude END
                    ,[longitude] = CASE WHEN @longitude IS NULL THEN [longitude] ELSE @longitude END
                    ,[isDeleted] = @isDeleted
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                WHERE GUID = @GUID";
        }
    }
}
