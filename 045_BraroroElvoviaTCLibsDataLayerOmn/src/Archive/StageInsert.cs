/*
 * Builds the stage insert from the shared base insert text, binding the controller and progress
 * ids and filling both the column and value placeholders.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class StageInsert : CommandBase<StageDto>, IInsertCommand<StageDto>
    {
        public StageInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(StageDto dto)
        {
            string sql = Commons.GetBaseInsertQuery(dto, OmniaDeviceType.Stage, this.link);
            this.link.AddParameter("@ControllerID", dto.ControllerId);
            this.link.AddParameter("@ProgressID", dto.ProgressId);
            // When ProgressID is null it falls back to one more than the highest ProgressID in
            // SignalGroups for the same controller, or to 1 when none exist. For example, a
            // maximum of 4 gives 5.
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
