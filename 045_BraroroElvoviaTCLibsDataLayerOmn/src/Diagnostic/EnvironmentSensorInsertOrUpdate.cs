/*
 * Queues environment sensor status merges through the base batch command, which is given a stored
 * procedure name, a second database object name and a parameter name. The link is switched to the
 * Omnia database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class EnvironmentSensorInsertOrUpdate : MassiveCommandBase<DiagnosticStatusMergeDto>, IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>
    {
        public EnvironmentSensorInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
          : base((IDatabaseLink)link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertOrUpdateEnvironmentSensors", "dbo.DiagnosticStatusMerge", "@Values")
        {
            ((IDatabaseLink)link).Database = nameof(Omnia);
            // Two merge DTOs match when both asset id and status are equal; status time and
            // associated asset play no part.
            flushExpression = (DiagnosticStatusMergeDto x, DiagnosticStatusMergeDto y) => x.AssetId == y.AssetId && x.Status == y.Status;
        }
    }
}
