/*
 * Carries the one Description column that AlarmSeveritySelect reads.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmSeverityDto
    {
        public string Description { get; set; }
    }
}
