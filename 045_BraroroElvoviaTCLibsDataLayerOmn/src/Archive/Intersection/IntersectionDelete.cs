/*
 * Supplies the SQL for deleting an intersection: the command base asks for a statement per dto,
 * and Commons builds it from the dto's Id, the Intersection device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Intersection
{
    public class IntersectionDelete : CommandBase<IntersectionDto>, IDeleteCommand<IntersectionDto>
    {
        public IntersectionDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(IntersectionDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.Intersection, link);
        }
    }
}
