/*
 * Returns the vehicle stored procedure name as the query text for QueryBase<DiagnosticStatusDto>
 * on the Omnia database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class VehicleSelect : QueryBase<DiagnosticStatusDto>
    {
        public VehicleSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Set on each call, so the name below is run as a stored procedure.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectVehicles";
        }
    }
}
