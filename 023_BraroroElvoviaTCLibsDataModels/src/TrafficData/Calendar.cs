using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.TrafficData
{
    /// <summary>
    /// Represents a calendar day type
    /// </summary>
    [Serializable()]
    public class Calendar
    {
        /// <summary>
        /// Gets or sets the date
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets or sets the day type
        /// </summary>
        public string DayType { get; set; }
    }
}
