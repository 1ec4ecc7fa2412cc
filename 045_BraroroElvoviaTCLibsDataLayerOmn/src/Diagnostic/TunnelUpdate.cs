/*
 * Runs the Omnia tunnel update procedure for one DiagnosticStatusDto, passing only its AssetId as
 * @TunnelId.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class TunnelUpdate : CommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand
    {
        public TunnelUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(DiagnosticStatusDto dto)
        {
            // Set on each call before the parameter is added, so the returned name is executed as
            // a procedure.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@TunnelId", dto.AssetId, SqlDbType.Int);

            return @"dbo.DiagnosticStatus_UpdateTunnels";
        }
    }
}
