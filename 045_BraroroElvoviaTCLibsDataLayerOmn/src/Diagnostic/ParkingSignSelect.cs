/*
 * Returns the parking sign stored procedure name as the query text for
 * QueryBase<DiagnosticStatusDto> on the Omnia database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class ParkingSignSelect : QueryBase<DiagnosticStatusDto>
    {
        public ParkingSignSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Marks the command as a stored procedure on each call, before the name below is used.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectParkingSigns";
        }
    }
}
