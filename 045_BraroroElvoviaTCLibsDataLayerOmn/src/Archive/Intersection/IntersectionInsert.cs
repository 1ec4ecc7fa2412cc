/*
 * Builds the intersection insert from the shared device insert text by adding ControllerID and
 * MaintenanceAreaID columns and values. ProgressId is not sent on insert, although the update
 * writes it.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Intersection
{
    public class IntersectionInsert : CommandBase<IntersectionDto>, IInsertCommand<IntersectionDto>
    {
        public IntersectionInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        /// <inheritdoc />
        protected override string GetExecuteQuery(IntersectionDto dto)
        {
            string query = QueryExtensions
                .GetBaseInsertQuery(link, dto);
            link.AddParameter("@ControllerID", dto.ControllerId, SqlDbType.Int);
            link.AddParameter("@MaintenanceAreaID", dto.MaintenanceAreaId, SqlDbType.Int);

            // The columns and values are spliced in the same order, so each @ parameter fills its
            // column. A null id is passed through as the parameter value.
            return query.Replace(@"***Device fields***", @"
                            ,[ControllerID]
                            ,[MaintenanceAreaID]
                            ")
                .Replace(
                    @"***Device values***",
                    @"
                            ,@ControllerID
                            ,@MaintenanceAreaID
                            ");
        }
    }
}
