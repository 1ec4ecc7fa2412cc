/*
 * Writes batches of DiagnosticStatusMergeDto items for variable message signs through the shared
 * massive-command base, fixing the three names the base uses for its call and pointing the link at
 * the Mistic database.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class VariableMessageSignInsertOrUpdate
        : Braroro.Elvovia.TC.Libs.DataAccess.MassiveCommandBase<DiagnosticStatusMergeDto>,
          IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
    {
        public VariableMessageSignInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, Braroro.Elvovia.TC.Libs.DataAccess.IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateVariableMessageSigns", "dbo.DiagnosticStatusMerge", "@Values")
        {
            // The database is set on the injected link object, so later commands run through this
            // link target Mistic.
            link.Database = "Mistic";
        }
    }
}
