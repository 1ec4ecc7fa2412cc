/*
 * Builds the update statement for an intersection in the Omnia database. It adds the controller,
 * maintenance area and progress assignments to the shared base update query and registers the
 * matching Int parameters on the link.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class IntersectionUpdate : CommandBase<IntersectionDto>, IUpdateCommand<IntersectionDto>
    {
        public IntersectionUpdate(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        #region Protected Methods

        protected override string GetExecuteQuery(IntersectionDto dto)
        {
            // Unlike the insert, the update also writes ProgressID. Each @name here must match a
            // name passed to AddParameter.
            var query = Commons.GetBaseUpdateQuery(dto, OmniaDeviceType.Intersection, this.link).
                        Replace("***Device fields***",
                            @"
                    ,[ControllerID] = @ControllerID
                    ,[MaintenanceAreaID] = @MaintenanceAreaID
                    ,[ProgressID] = @ProgressID
                    ");

            this.link.AddParameter("@ControllerID", dto.ControllerId, SqlDbType.Int);
            this.link.AddParameter("@MaintenanceAreaID", dto.MaintenanceAreaId, SqlDbType.Int);
            // ProgressId is a non-nullable int, so this parameter always carries a number; it is 0
            // when the value was never set.
            this.link.AddParameter("@ProgressID", dto.ProgressId, SqlDbType.Int);

            return query;

        }
        #endregion Protected Methods
    }
}
