/*
 * Supplies the SQL for deleting an LPR unit: the command base asks for a statement per dto, and
 * Commons builds it from the dto's Id, the LprUnit device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit
{
    public class LprUnitDelete : CommandBase<LprUnitDto>, IDeleteCommand<LprUnitDto>
    {
        public LprUnitDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(LprUnitDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.LprUnit, link);
        }
    }
}
