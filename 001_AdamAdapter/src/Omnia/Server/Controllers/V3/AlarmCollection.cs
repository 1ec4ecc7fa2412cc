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
        /// Builds a collection holding exactly one alarm; a null alarm throws instead of adding a
        /// null entry.
        /// </summary>
        public AlarmCollection(Alarm alarm)
        {
            Alarms = new List<Alarm> { alarm ?? throw new System.ArgumentNullException(nameof(alarm)) };
        }

        /// <summary>
        /// List of Alarm element
        /// </summary>
        public List<Alarm> Alarms { get; set; }
    }
}
