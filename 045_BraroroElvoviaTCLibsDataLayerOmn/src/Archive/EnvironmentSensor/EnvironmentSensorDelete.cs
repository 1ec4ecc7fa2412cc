/*
 * Supplies the SQL for deleting an environment sensor: the command base asks for a statement per
 * dto, and Commons builds it from the dto's Id, the EnvironmentSensor device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor
{
    public class EnvironmentSensorDelete : CommandBase<EnvironmentSensorDto>, IDeleteCommand<EnvironmentSensorDto>
    {
        public EnvironmentSensorDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(EnvironmentSensorDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.EnvironmentSensor, link);
        }
    }
}
