/*
 * Reads controller parameter rows from the Omnia database as ControllerParameterDto, using the
 * shared device-parameter query from Commons for the controller device type.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ControllerParameterSelect : QueryBase<ControllerParameterDto>
    {
        public ControllerParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // ControllerProvider.Select groups the rows this query returns by ControllerID.
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.Controller, 0));
        }
    }
}
