/*
 * Reads current camera diagnostic statuses by running a stored procedure in the Omnia database,
 * and QueryBase maps the rows to DiagnosticStatusDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class CameraSelect : QueryBase<DiagnosticStatusDto>
    {
        public CameraSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The returned text is a procedure name, so the link is switched to stored-procedure
            // mode before the base runs it.
            this.link.CommandType = CommandType.StoredProcedure;
            return "dbo.DiagnosticStatus_SelectCameras";
        }
    }
}
