/*
 * Merges detection-unit status rows into Omnia through a stored procedure. MassiveCommandBase
 * passes DiagnosticStatusMergeDto items as the "@Values" parameter of table type
 * dbo.DiagnosticStatusMerge.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class DetectionUnitInsertOrUpdate : MassiveCommandBase<DiagnosticStatusMergeDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
    {
        public DetectionUnitInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateDetectionUnits", "dbo.DiagnosticStatusMerge", "@Values")
        {
            this.link.Database = "Omnia";
            // Two entries match only when both AssetId and Status agree. For example, asset 7 with
            // status 2 matches another asset 7 with status 2, but not asset 7 with status 3.
            this.flushExpression = (x, y) => x.AssetId == y.AssetId && x.Status == y.Status;
        }
    }
}
