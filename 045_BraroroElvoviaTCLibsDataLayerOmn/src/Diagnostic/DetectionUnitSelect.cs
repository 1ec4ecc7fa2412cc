/*
 * Reads current detection-unit statuses from Omnia through a stored procedure, and QueryBase maps
 * them to DiagnosticStatusDto. The factory serves it for both the "DetectionUnit" and
 * "BluetoothDetector" keys.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class DetectionUnitSelect : QueryBase<DiagnosticStatusDto>
    {
        public DetectionUnitSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Set before returning, since the base executes the returned name as a procedure.
            this.link.CommandType = CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectDetectionUnits";
        }
    }
}
