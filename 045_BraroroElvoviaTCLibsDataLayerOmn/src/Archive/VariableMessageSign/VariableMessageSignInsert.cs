/*
 * Builds the INSERT for a variable message sign from the shared insert template. It binds the
 * sign's GUID, panel, timeout and validation values as parameters, then splices their column and
 * value lists into the template's two placeholders.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign
{
    public class VariableMessageSignInsert : CommandBase<VariableMessageSignDto>, IInsertCommand<VariableMessageSignDto>
    {
        public VariableMessageSignInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VariableMessageSignDto dto)
        {
            var sql = QueryExtensions.GetBaseInsertQuery(link, dto);

            // GUID is bound explicitly here, unlike in StageInsert and VehicleInsert; the GUID and
            // URL strings are both sized at 250.
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 250);
            link.AddParameter("@PanelWidth", dto.PanelWidth, SqlDbType.Int);
            link.AddParameter("@PanelHeight", dto.PanelHeight, SqlDbType.Int);
            link.AddParameter("@PanelURL", dto.PanelURL, SqlDbType.NVarChar, 250);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // The column list and the value list must stay in the same order, because INSERT pairs
            // them by position. Each list starts with a comma so it follows the template's own
            // columns.
            return sql.Replace("***Device fields***", @"
                            ,[GUID]
                            ,[PanelWidth]
                            ,[PanelHeight]
                            ,[PanelURL]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ").Replace("***Device values***", @"
                            ,@GUID
                            ,@PanelWidth
                            ,@PanelHeight
                            ,@PanelURL
                            ,@CommunicationsTimeout
                            ,@DisabledDiagnosticStatusValidation
                            ");
        }
    }
}
