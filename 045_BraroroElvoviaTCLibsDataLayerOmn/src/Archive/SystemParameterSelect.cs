/*
 * Reads subsystem parameters by passing the Commons parameter query for the SubSystem type, with 0
 * as its second argument, to the base class's string overload of GetExecuteQuery.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SystemParameterSelect : QueryBase<SystemParameterDto>
    {
        public SystemParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return this.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.SubSystem, 0));
        }
    }
}
