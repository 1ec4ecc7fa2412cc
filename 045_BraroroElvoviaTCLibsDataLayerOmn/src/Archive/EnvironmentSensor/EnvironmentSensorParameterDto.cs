/*
 * Parameter row for an environment sensor, adding the sensor's id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor
{
    public class EnvironmentSensorParameterDto : BaseParameterDto
    {
        public int EnvironmentSensorID { get; set; }
    }
}
