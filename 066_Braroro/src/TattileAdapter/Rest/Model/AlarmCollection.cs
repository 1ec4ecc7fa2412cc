/*
 * Wraps the alarms sent in one request; the list starts empty, not null.
 */
using System.Collections.Generic;

namespace TattileAdapter.Rest.Model
{
    public class AlarmCollection
    {
        public AlarmCollection()
        {
            this.Alarms = new List<Alarm>();
        }
        public List<Alarm> Alarms { get; set; }
    }
}
