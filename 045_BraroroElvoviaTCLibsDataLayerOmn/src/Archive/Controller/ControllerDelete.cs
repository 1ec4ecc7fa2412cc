/*
 * Supplies the SQL for deleting a controller: the command base asks for a statement per dto, and
 * Commons builds it from the dto's Id, the Controller device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    public class ControllerDelete : CommandBase<ControllerDto>, IDeleteCommand<ControllerDto>
    {
        public ControllerDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ControllerDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.Controller, link);
        }
    }
}
