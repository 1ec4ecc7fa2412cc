/*
 * Sets up a bulk insert-or-update of diagnostic statuses for traffic light controllers. It hands
 * the stored procedure name, the dbo.DiagnosticStatus table name and the "@Values" parameter name
 * to MassiveCommandBase, which does all the work.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class TrafficLightControllerInsertOrUpdate : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusDto>
    {
        public TrafficLightControllerInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory,
            IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateTrafficLightControllers", "dbo.DiagnosticStatus",
                "@Values")
        {
            // Set after the base constructor has run, so the link already passed to the base
            // targets Omnia.
            link.Database = "Omnia";
        }
    }
}
