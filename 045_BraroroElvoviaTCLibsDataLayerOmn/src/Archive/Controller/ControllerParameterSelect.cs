/*
 * Lists controller parameter rows from the Omnia database. The constructor points the link at that
 * database, and GetExecuteQuery passes the Commons controller parameter SQL through the base
 * query, which maps rows to ControllerParameterDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    public class ControllerParameterSelect : QueryBase<ControllerParameterDto>
    {
        public ControllerParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.Controller));
        }
    }
}
