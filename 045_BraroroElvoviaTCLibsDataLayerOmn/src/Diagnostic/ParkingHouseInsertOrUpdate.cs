/*
 * Configures the bulk insert-or-update base for parking house statuses with the merge stored
 * procedure, the table type and the @Values parameter name, and sets the link's Database to Omnia.
 * Unlike the sign and detector variants, it assigns no flushExpression and leaves whatever the
 * base holds.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
  public class ParkingHouseInsertOrUpdate : MassiveCommandBase<DiagnosticStatusMergeDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
  {
    public ParkingHouseInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options) : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateParkingHouses", "dbo.DiagnosticStatusMerge", "@Values")
    {
      link.Database = "Omnia";
    }
  }
}
