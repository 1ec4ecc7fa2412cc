/*
 * Deletes an environment sensor from the Omnia database. The SQL, and any parameters it needs,
 * come from Commons for the sensor's Id and device type.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class EnvironmentSensorDelete: CommandBase<EnvironmentSensorDto>, IDeleteCommand<EnvironmentSensorDto>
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
