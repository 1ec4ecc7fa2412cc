/*
 * Updates a detection unit's diagnostic status in Omnia through a stored procedure, sending the
 * DTO's AssetId as the unit key.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class DetectionUnitUpdate : CommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand
    {
        public DetectionUnitUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(DiagnosticStatusDto dto)
        {
            this.link.CommandType = CommandType.StoredProcedure;
            // AssetId is bound as the Int parameter @DetectionUnitId, and no other DTO field is
            // passed to the procedure.
            this.link.AddParameter("@DetectionUnitId", dto.AssetId, SqlDbType.Int);
            return "dbo.DiagnosticStatus_UpdateDetectionUnits";
        }
    }
}
