/*
 * Supplies the SQL for deleting a stage: the command base asks for a statement per dto, and
 * Commons builds it from the dto's Id, the Stage device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage
{
    public class StageDelete : CommandBase<StageDto>, IDeleteCommand<StageDto>
    {
        public StageDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(StageDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.Stage, link);
        }
    }
}
