/*
 * Builds the insert statement for an intersection in the Omnia database. It fills the field and
 * value placeholders of the shared base insert query with the controller and maintenance area
 * columns, then adds their parameters to the link.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class IntersectionInsert : CommandBase<IntersectionDto>, IInsertCommand<IntersectionDto>
    {
        public IntersectionInsert(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        #region Protected Methods

        protected override string GetExecuteQuery(IntersectionDto dto)
        {
            // The two replacements must list columns and values in the same order: ControllerID
            // pairs with @ControllerID, and MaintenanceAreaID pairs with @MaintenanceAreaID.
            var query = Commons.GetBaseInsertQuery(dto, OmniaDeviceType.Intersection, this.link).
                 Replace("***Device fields***",
                    @"
                            ,[ControllerID]
                            ,[MaintenanceAreaID]
                            ").
                 Replace("***Device values***",
                    @"
                            ,@ControllerID
                            ,@MaintenanceAreaID
                            ");
            // The values come from nullable ints, so null is passed through when the intersection
            // has no controller or no maintenance area.
            this.link.AddParameter("@ControllerID", dto.ControllerId, SqlDbType.Int);
            this.link.AddParameter("@MaintenanceAreaID", dto.MaintenanceAreaId, SqlDbType.Int);

            return query;
        }
        #endregion Protected Methods
    }
}
