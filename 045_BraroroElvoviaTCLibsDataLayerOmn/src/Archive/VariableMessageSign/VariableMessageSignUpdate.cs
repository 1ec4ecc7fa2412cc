/*
 * Builds the UPDATE for a variable message sign from the shared update template. It binds the
 * panel, URL, timeout and validation values, then splices matching SET assignments into the
 * template's field placeholder.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign
{
    public class VariableMessageSignUpdate : CommandBase<VariableMessageSignDto>, IUpdateCommand<VariableMessageSignDto>
    {
        public VariableMessageSignUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VariableMessageSignDto dto)
        {
            var sql = QueryExtensions.GetBaseUpdateQuery(link, dto);
            link.AddParameter("@PanelWidth", dto.PanelWidth, SqlDbType.Int);
            link.AddParameter("@PanelHeight", dto.PanelHeight, SqlDbType.Int);
            link.AddParameter("@PanelURL", dto.PanelURL, SqlDbType.NVarChar, 250);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // All five listed columns take the DTO's values on every update, including a
            // PanelWidth or PanelHeight left at 0. GUID is not among the assignments.
            return sql.Replace("***Device fields***", @"
                    ,[PanelWidth] = @PanelWidth
                    ,[PanelHeight] = @PanelHeight
                    ,[PanelURL] = @PanelURL
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
