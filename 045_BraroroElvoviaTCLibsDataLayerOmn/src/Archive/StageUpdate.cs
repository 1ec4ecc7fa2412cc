/*
 * Builds the stage update from the shared base update text, binding the controller and progress
 * ids and appending their SET assignments at the placeholder.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class StageUpdate : CommandBase<StageDto>, IUpdateCommand<StageDto>
    {

        public StageUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(StageDto dto)
        {
            string sql = Commons.GetBaseUpdateQuery(dto, OmniaDeviceType.Stage, this.link);
            this.link.AddParameter("@ControllerID",dto.ControllerId);
            // Unlike the insert, ProgressID gets no IsNull fallback here and is written as the DTO
            // holds it.
            this.link.AddParameter("@ProgressID", dto.ProgressId);
            return sql.Replace("***Device fields***", @"
                            ,[ControllerID] = @ControllerID
                            ,[ProgressID] = @ProgressID
                            ");
        }
    }
}
