/*
 * Data shapes for one alarm in the REST alarm post. Alarm holds text fields and two flags, with
 * its timestamps kept as preformatted strings, and its parameter list starts empty rather than
 * null. AlarmParameter pairs a name and a value with a numeric id.
 */
using System.Collections.Generic;

namespace TattileAdapter.Rest.Model
{
    public class Alarm
    {
        public Alarm()
        {
            this.AlarmParameters = new List<AlarmParameter>();
        }

        public string GUID { get; set; }
        public string Severity { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string StartTime { get; set; }
        public string UpdateTime { get; set; }
        public string EndTime { get; set; }
        public string Description { get; set; }
        public List<AlarmParameter> AlarmParameters { get; set; }
        public bool Acknowledged { get; set; }
        public bool Blocked { get; set; }
    }

    public class AlarmParameter
    {
        public string Parameter { get; set; }
        public string Value { get; set; }
        public int ProgressId { get; set; }
    }
}
