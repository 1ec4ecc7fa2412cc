/*
 * Lists environment sensor parameter rows from the Omnia database. The constructor points the link
 * at that database, and GetExecuteQuery passes the Commons EnvironmentSensor parameter SQL through
 * the base query for mapping to EnvironmentSensorParameterDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor
{
    public class EnvironmentSensorParameterSelect : QueryBase<EnvironmentSensorParameterDto>
    {
        public EnvironmentSensorParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.EnvironmentSensor));
        }
    }
}
