/*
 * Lists variable message sign parameter rows from the Omnia database. The constructor points the
 * link at that database, and GetExecuteQuery passes the Commons VariableMessageSign parameter SQL
 * through the base query for mapping to VariableMessageSignParameterDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign
{
    public class VariableMessageSignParameterSelect : QueryBase<VariableMessageSignParameterDto>
    {
        public VariableMessageSignParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.VariableMessageSign));
        }
    }
}
