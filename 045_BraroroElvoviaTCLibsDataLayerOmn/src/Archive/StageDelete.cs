/*
 * Builds the stage delete by passing the DTO's Id, the Stage device type and the link to the
 * shared Commons delete helper, with the link pointed at the Omnia database.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class StageDelete : CommandBase<StageDto>, IDeleteCommand<StageDto>
    {
        public StageDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }
        protected override string GetExecuteQuery(StageDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.Stage, this.link);
        }
    }
}
