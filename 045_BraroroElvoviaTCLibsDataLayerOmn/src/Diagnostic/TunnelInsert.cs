/*
 * Inserts one tunnel status into Omnia through a stored procedure. It sends the id, time and
 * status as arguments and all DTO parameters as ParameterDto rows; unlike the controller insert,
 * no keys are lifted out of the list.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class TunnelInsert : CommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand
    {
        public TunnelInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(DiagnosticStatusDto dto)
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            link.AddParameter("@TunnelId", dto.AssetId, SqlDbType.Int);
            // ToLocalTime shifts the time into the local zone of the machine running this code,
            // and no SqlDbType is given for this parameter.
            link.AddParameter("@StatusTime", dto.StatusTime.ToLocalTime());
            link.AddParameter("@StatusId", dto.Status, SqlDbType.Int);

            // Uses the same ControllerStatusParameter type name and ParameterDto row type as the
            // controller insert.
            link.AddParameter("@Params", GetDTOParameters(dto), "ControllerStatusParameter", typeof(ParameterDto));
            return @"dbo.DiagnosticStatus_InsertTunnels";
        }
        private IEnumerable<ParameterDto> GetDTOParameters(DiagnosticStatusDto dto)
        {
            // Returns null when the list is null or empty.
            if (dto.Parameters == null || !dto.Parameters.Any()) return null;
            // Null entries are skipped, and each value becomes its ToString() text, so 12 is sent
            // as "12".
            return dto?.Parameters?.Where(p => p != null).Select(p => new ParameterDto() {Key = p.Key, Value = p.Value?.ToString()});
        }
    }
}
