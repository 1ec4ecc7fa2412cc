/*
 * One name/value pair of an alarm, with its 1-based position.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms
{
    public class AlarmParameterDto
    {
        public string Parameter { get; set; }

        public string Value { get; set; }

        public int ProgressId { get; set; }
    }
}
