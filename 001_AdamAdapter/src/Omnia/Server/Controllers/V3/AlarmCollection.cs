using System.Collections.Generic;

namespace Omnia.Server.Controllers.V3
{
    /// <summary>
    /// List of Alarm element
    /// </summary>
    public class AlarmCollection
    {
        /// <summary>
        /// The list starts empty rather than null, so callers can add alarms or iterate without a
        /// null check.
        /// </summary>
        public AlarmCollection()
        {
            Alarms = new List<Alarm>();
        }

        /// <summary>
        /// List of Alarm element
        /// </summary>
        public List<Alarm> Alarms { get; set; }
    }
}
