/*
 * Returns the parking house stored procedure name as the query text for
 * QueryBase<DiagnosticStatusDto> on the Omnia database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class ParkingHouseSelect : QueryBase<DiagnosticStatusDto>
    {
        public ParkingHouseSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        { 
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Set on every call, so the returned name is run as a stored procedure rather than as
            // SQL text.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectParkingHouses";
        }
    }
}
