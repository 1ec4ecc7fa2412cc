/*
 * Updates a stage by filling the field marker of the shared device update text with SET
 * assignments for the controller and progress ids. Both are bound to parameters added on the same
 * link.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage
{
    public class StageUpdate : CommandBase<StageDto>, IUpdateCommand<StageDto>
    {
        public StageUpdate(ISqlServerLink link)
            : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(StageDto dto)
        {
            string query =  QueryExtensions.GetBaseUpdateQuery(link, dto);
            link.AddParameter("@ControllerID", dto.ControllerId, SqlDbType.Int);
            link.AddParameter("@ProgressID", dto.ProgressId, SqlDbType.Int);

            // Each assignment begins with a comma because it extends the base SET list.
            return query.Replace("***Device fields***",@"
                            ,[ControllerID] = @ControllerID
                            ,[ProgressID] = @ProgressID
                            ");
        }
    }
}
