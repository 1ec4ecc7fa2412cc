/*
 * Lists subsystem parameter rows from the Omnia database. The constructor points the link at that
 * database, and GetExecuteQuery passes the Commons SubSystem parameter SQL through the base query
 * for mapping to SystemParameterDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System
{
    public class SystemParameterSelect : QueryBase<SystemParameterDto>
    {
        public SystemParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.SubSystem));
        }
    }
}
