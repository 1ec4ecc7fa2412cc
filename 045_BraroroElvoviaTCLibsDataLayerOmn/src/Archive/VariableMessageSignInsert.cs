/*
 * Insert command for a variable message sign. It takes the shared insert text from Commons for the
 * sign device type and fills its two placeholders with the sign's extra column names and the
 * matching parameter names. Both lists must keep the same order and count, six each here, or
 * values land in the wrong columns.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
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
            // The base query is built first with the link, and the sign parameters are then added
            // to the same link.
            var query = Commons.GetBaseInsertQuery(dto, OmniaDeviceType.VariableMessageSign, link);
            link.AddParameter("@GUID", dto.GUID, SqlDbType.NVarChar, 250);
            link.AddParameter("@PanelWidth", dto.PanelWidth);
            link.AddParameter("@PanelHeight", dto.PanelHeight);
            link.AddParameter("@PanelURL", dto.PanelURL, SqlDbType.NVarChar, 250);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout);
            // The nullable flag is passed as Bit so that a null value still has a SQL type.
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Each placeholder is replaced by exact text, so a placeholder spelled differently in
            // the base query is left in the SQL unchanged.
            return query.Replace("***Device fields***",
                @"
                            ,[GUID]
                            ,[PanelWidth]
                            ,[PanelHeight]
                            ,[PanelURL]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ").Replace("***Device values***",
                @"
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
