/*
 * Builds the bulk insert of variable message sign diagnostic statuses for the Mistic database.
 * MassiveCommandBase does all batching and execution; this class only supplies the insert
 * routine's name, the dbo.DiagnosticStatus name and the @Values parameter name.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

    public class VariableMessageSignInsert : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand<DiagnosticStatusDto>
    {
        public VariableMessageSignInsert(
            ISqlServerLink link,
            IMapperResolver mapper,
            ITimerFactory timerFactory,
            IMassiveCommandOptions options) : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertVariableMessageSigns", "dbo.DiagnosticStatus", "@Values")
        {
            // Sets the injected link to Mistic once, at construction, before the base can run any
            // command through it.
            link.Database = "Mistic";
        }
    }
}
