/*
 * Builds a stage INSERT from the shared insert template. It binds the controller and progress ids
 * as int parameters on the link, then splices their columns and values into the template's two
 * placeholders.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage
{
    public class StageInsert : CommandBase<StageDto>, IInsertCommand<StageDto>
    {
        public StageInsert(ISqlServerLink link)
           : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(StageDto dto)
        {
            var sql = QueryExtensions.GetBaseInsertQuery(link, dto);
            // If ControllerId is null, no SignalGroups row matches the subquery below, so a
            // missing ProgressId falls back to 1.
            link.AddParameter("@ControllerID", dto.ControllerId, SqlDbType.Int);
            link.AddParameter("@ProgressID", dto.ProgressId, SqlDbType.Int);

            // When ProgressId is null, the new row takes one more than the highest ProgressID in
            // SignalGroups for the same controller, or 1 if there is none. For example, a max of 4
            // gives 5.
            return sql.Replace("***Device fields***", @"
                            ,[ControllerID]
                            ,[ProgressID]
                            ").Replace("***Device values***", @"
                            ,@ControllerID
                            , IsNull(@ProgressID, IsNull((Select max(ProgressID)+1 from [dbo].[SignalGroups] where [ControllerID] = @ControllerID),1))
                            ");
        }
    }
}
