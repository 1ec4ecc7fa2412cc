/*
 * Query for the parameter rows of every variable message sign; its SQL is built by Commons for the
 * sign device type.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class VariableMessageSignParameterSelect : QueryBase<VariableMessageSignParameterDto>
    {
        public VariableMessageSignParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The Commons text goes through the base class's string overload of GetExecuteQuery
            // rather than being returned directly.
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.VariableMessageSign));
        }
    }
}
