/*
 * Runs the Omnia traffic light controller update procedure for one DiagnosticStatusDto. Only
 * AssetId is sent, as @ControllerId; the time, status and parameters are not passed.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class TrafficLightControllerUpdate : CommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand
    {
        public TrafficLightControllerUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(DiagnosticStatusDto dto)
        {
            // Set on each call before the parameter is added, so the name returned below runs as a
            // procedure.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@ControllerId", dto.AssetId, SqlDbType.Int);

            return @"dbo.DiagnosticStatus_UpdateTrafficLightControllers";
        }
    }
}
