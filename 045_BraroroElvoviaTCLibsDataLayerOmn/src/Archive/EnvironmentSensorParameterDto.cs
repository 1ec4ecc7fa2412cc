/*
 * Row type for environment sensor parameters, keyed by EnvironmentSensorID.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class EnvironmentSensorParameterDto: BaseParameterDto
    {
        public int EnvironmentSensorID { get; set; }
    }
}
