/*
 * Configures the bulk insert-or-update base for licence plate detector statuses. The constructor
 * hands it the merge stored procedure, the table type name and the @Values parameter name, then
 * sets Database on the injected link to Omnia.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
  public class LicencePlateDetectorInsertOrUpdate : MassiveCommandBase<DiagnosticStatusMergeDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
  {
    public LicencePlateDetectorInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options) : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateLicencePlateDetectors", "dbo.DiagnosticStatusMerge", "@Values")
    {
      link.Database = "Omnia";
      // Two merge records count as matching only when both AssetId and Status agree.
      flushExpression = (DiagnosticStatusMergeDto x, DiagnosticStatusMergeDto y) => x.AssetId == y.AssetId && x.Status == y.Status;
    }
  }
}
