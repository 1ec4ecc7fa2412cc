/*
 * Supplies the SQL for deleting a variable message sign: the command base asks for a statement per
 * dto, and Commons builds it from the dto's Id, the VariableMessageSign device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign
{
    public class VariableMessageSignDelete : CommandBase<VariableMessageSignDto>, IDeleteCommand<VariableMessageSignDto>
    {
        public VariableMessageSignDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VariableMessageSignDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.VariableMessageSign, link);
        }
    }
}
