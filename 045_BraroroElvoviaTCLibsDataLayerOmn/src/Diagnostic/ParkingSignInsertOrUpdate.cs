/*
 * Configures the bulk insert-or-update base for parking sign statuses. The constructor passes the
 * merge procedure, the table type and the @Values parameter name, then points the injected link at
 * Omnia.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
  public class ParkingSignInsertOrUpdate : MassiveCommandBase<DiagnosticStatusMergeDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
  {
    public ParkingSignInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options) : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateParkingSigns", "dbo.DiagnosticStatusMerge", "@Values")
    {
      link.Database = "Omnia";
      // Two merge records count as the same when their AssetId and Status match; no other fields
      // are compared.
      flushExpression = (DiagnosticStatusMergeDto x, DiagnosticStatusMergeDto y) => x.AssetId == y.AssetId && x.Status == y.Status;
    }
  }
}
