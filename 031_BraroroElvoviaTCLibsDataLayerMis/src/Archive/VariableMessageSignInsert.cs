/*
 * Builds the parameterised T-SQL batch that adds one variable message sign panel to S_VMS_PANELS.
 * GetExecuteQuery first puts six DTO values on the link as parameters. The returned batch then
 * looks up the style, refuses a duplicate name, inserts the row with isDeleted 0 and selects back
 * the new panelId as Id together with its GUID. VariableMessageSignProvider.Insert runs this
 * command through ExecuteQuery and returns null when the result is null.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class VariableMessageSignInsert : CommandBase<VariableMessageSignDto>, IInsertCommand<VariableMessageSignDto>
    {
        public VariableMessageSignInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = Constants.Database;
        }

        protected override string GetExecuteQuery(VariableMessageSignDto dto)
        {
            // DeviceType is matched against S_VMS_STYLES.description to find styleId. If no style
            // matches, @styleId stays NULL and the INSERT receives a NULL styleId. The subquery
            // has no TOP(1), so two styles with the same description make the SET statement raise
            // an error.
            link.AddParameter("@StyleDescription", dto.DeviceType, SqlDbType.NVarChar, 255);
            link.AddParameter("@description", dto.Description, SqlDbType.NVarChar, 255);
            // Latitude and longitude are nullable doubles sent as SQL float. CommunicationsTimeout
            // and DisabledDiagnosticStatusValidation are nullable too.
            link.AddParameter("@latitude", dto.WGS84Latitude, SqlDbType.Float);
            link.AddParameter("@longitude", dto.WGS84Longitude, SqlDbType.Float);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            // Description fills both name and description, and the duplicate check runs on name.
            // Inserting 'Panel A' when a panel named 'Panel A' already exists raises 'The device
            // is already present: Name = Panel A' at severity 16 and returns before the INSERT.
            // The check does not filter on isDeleted, so deleted panels still block their name. No
            // GUID is passed in, so the GUID in the final SELECT is the value the table holds for
            // the new row.
            return $@"
                DECLARE @styleId int, @panelId int
                SET @styleId = (SELECT styleId FROM S_VMS_STYLES WHERE description = @StyleDescription)

                DECLARE @message nvarchar(1000)
                
                IF (SELECT COUNT(*) FROM S_VMS_PANELS WHERE [name] = @description) > 0
                BEGIN
                    SET @message = CONCAT('The device is already present: Name = ', @description)
                    RAISERROR(@message, 16, 1)
                    RETURN
                END
                
                INSERT INTO S_VMS_PANELS
                    ([styleId]
                    ,[name]
                    ,[description]
                    ,[latitude]
                    ,[longitude]
                    ,[isDeleted]
                    ,[CommunicationsTimeout]
                    ,[DisabledDiagnosticStatusValidation]
                    )
                VALUES
                    (@styleId
                    ,@description
                    ,@description
                    ,@latitude
                    ,@longitude
                    ,0
                    ,@CommunicationsTimeout
                    ,@DisabledDiagnosticStatusValidation
                    )
                 
                SET @panelId = @@IDENTITY

                SELECT
                     panelId AS Id
                    ,GUID
                FROM  S_VMS_PANELS
                WHERE panelId = @panelId";
        }
    }
}
