/*
 * Returns the tunnel stored procedure name as the query text for QueryBase<DiagnosticStatusDto> on
 * the Omnia database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class TunnelSelect : QueryBase<DiagnosticStatusDto>
    {
        public TunnelSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Set on every call, so the name below runs as a stored procedure.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectTunnels";
        }
    }
}
