/*
 * Configures the bulk insert-or-update base for variable message sign statuses with the merge
 * procedure, the table type and the @Values parameter name, and sets the link's Database to Omnia.
 * No flushExpression is assigned here.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
  public class VariableMessageSignInsertOrUpdate : MassiveCommandBase<DiagnosticStatusMergeDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
  {
    public VariableMessageSignInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options) : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateVariableMessageSigns", "dbo.DiagnosticStatusMerge", "@Values")
    {
      link.Database = "Omnia";
    }
  }
}
