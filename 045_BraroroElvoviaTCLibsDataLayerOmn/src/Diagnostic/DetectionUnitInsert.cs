/*
 * Diagnostic-status insert command for detection units, built on the shared command base with the
 * InsertDetectionUnits routine, the DiagnosticStatus table and @Values, and pointed at the Omnia
 * database.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

public class DetectionUnitInsert : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand<DiagnosticStatusDto>
{
    public DetectionUnitInsert(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
        : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertDetectionUnits", "dbo.DiagnosticStatus", "@Values")
    {
        // This runs after the base constructor has already received the link.
        link.Database = "Omnia";
    }
}
