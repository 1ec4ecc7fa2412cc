/*
 * Soft-deletes a variable message sign panel. The statement sets isDeleted to 1 on the
 * S_VMS_PANELS row whose panelId equals the DTO's Id, which is sent as an Int parameter on the
 * link rather than written into the SQL text.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class VariableMessageSignDelete : CommandBase<VariableMessageSignDto>, IDeleteCommand<VariableMessageSignDto>
    {
        public VariableMessageSignDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = Constants.Database;    
        }

        protected override string GetExecuteQuery(VariableMessageSignDto dto)
        {
            link.AddParameter("@AssetId", dto.Id, SqlDbType.Int);

            return $@"UPDATE S_VMS_PANELS SET isDeleted = 1 WHERE panelId = @AssetId";
        }
    }
}
