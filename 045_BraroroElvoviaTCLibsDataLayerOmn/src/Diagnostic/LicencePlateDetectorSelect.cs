/*
 * Returns the licence plate detector stored procedure name as the query text for
 * QueryBase<DiagnosticStatusDto>, against the Omnia database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class LicencePlateDetectorSelect : QueryBase<DiagnosticStatusDto>
    {
        public LicencePlateDetectorSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Set on each call, so the returned name runs as a procedure even if the link's
            // command type changed after construction.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectLicencePlateDetector";
        }
    }
}
