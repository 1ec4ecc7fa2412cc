/*
 * Builds the intersection update from the shared device update text, with SET clauses for the
 * controller, maintenance area and progress ids.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Intersection
{
    public class IntersectionUpdate : CommandBase<IntersectionDto>, IUpdateCommand<IntersectionDto>
    {
        public IntersectionUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <inheritdoc />
        protected override string GetExecuteQuery(IntersectionDto dto)
        {
            string query = QueryExtensions.GetBaseUpdateQuery(link, dto);
            link.AddParameter("@ControllerID", dto.ControllerId, SqlDbType.Int);
            link.AddParameter("@MaintenanceAreaID", dto.MaintenanceAreaId, SqlDbType.Int);    
            // ProgressId is a non-nullable int, so an unset value writes 0 rather than NULL. The
            // insert does not send this parameter at all.
            link.AddParameter("@ProgressID", dto.ProgressId, SqlDbType.Int);              

            return query.Replace(@"***Device fields***", @"
                    ,[ControllerID] = @ControllerID
                    ,[MaintenanceAreaID] = @MaintenanceAreaID
                    ,[ProgressID] = @ProgressID
                    ");
        }

      
    }
}
