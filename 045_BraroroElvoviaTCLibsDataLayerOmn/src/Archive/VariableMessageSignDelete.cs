/*
 * Delete command for a variable message sign; the SQL comes from Commons, built from the dto's Id
 * and the sign device type, with the link passed in as well.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class VariableMessageSignDelete : CommandBase<VariableMessageSignDto>, IDeleteCommand<VariableMessageSignDto>
    {
        public VariableMessageSignDelete(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VariableMessageSignDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.VariableMessageSign, link);
        }
    }
}
