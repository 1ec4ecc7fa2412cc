/*
 * Reads current environment sensor statuses from the Omnia database through a stored procedure.
 * The provider selects this query when a configured type plus "Select" equals this class name.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class EnvironmentSensorSelect : QueryBase<DiagnosticStatusDto>
    {
        public EnvironmentSensorSelect(ISqlServerLink link, IMapperResolver mapper) : base((IDatabaseLink)link, mapper)
        {
            this.link.Database = nameof(Omnia);
        }

        protected override string GetExecuteQuery()
        {
            // The command type is set to stored procedure before the name is returned, so the
            // returned text is treated as a procedure name.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectEnviromentSensors";
        }
    }
}
