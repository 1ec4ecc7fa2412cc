/*
 * Soft-deletes a subsystem by setting Deleted to 1 on the SubSystems row whose SubSystemID equals
 * the DTO's Id. The row is kept, and SystemSelect's Deleted=0 filter hides it.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System
{
    public class SystemDelete : CommandBase<SystemDto>, IDeleteCommand<SystemDto>
    {
        public SystemDelete(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SystemDto dto)
        {
            var script =
                "UPDATE SubSystems SET Deleted = 1 " +
                $"WHERE SubSystemID = {dto.Id}";

            return script;
        }
    }
}
