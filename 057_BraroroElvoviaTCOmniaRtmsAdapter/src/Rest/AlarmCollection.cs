using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Rest
{
    /// <summary>
    /// Body of an alarm post; the times are ISO 8601 strings and EndTime is set when the alarm ends.
    /// </summary>
    public class AlarmCollection
    {
        public List<Alarm> Alarms { get; set; } = new List<Alarm>();
    }

    public class Alarm
    {
        public string GUID { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string StartTime { get; set; }
        public string UpdateTime { get; set; }
        public string EndTime { get; set; }
        public string Description { get; set; }
    }
}
