/*
 * Builds a subsystem delete by passing the DTO's Id to the shared Commons delete helper, together
 * with the SubSystem device type and the link, on the Omnia database.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SystemDelete : CommandBase<SystemDto>, IDeleteCommand<SystemDto>
    {
        public SystemDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }
        protected override string GetExecuteQuery(SystemDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.SubSystem, this.link);
        }
    }
}
