/*
 * Deletes an intersection from the Omnia database. It passes the DTO's Id and the intersection
 * device type to the shared delete query builder.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class IntersectionDelete : CommandBase<IntersectionDto>, IDeleteCommand<IntersectionDto>
    {
        public IntersectionDelete(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";

        }
        #region Protected Methods

        protected override string GetExecuteQuery(IntersectionDto dto)
        {

           // Only dto.Id is used; no other field of the DTO affects the delete.
           return  Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.Intersection, this.link);

        }
        #endregion Protected Methods
    }
}
