using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager
{
    /// <summary>
    /// Represents a Day Type
    /// </summary>
    [Serializable()]
    public class DayType
    {
        /// <summary>
        /// Gets or sets DayType description
        /// </summary>
        public string DayTypeValue { get; set; }

        /// <summary>
        /// Gets or sets the date
        /// </summary>
        public DateTime DateCalendar { get; set; } 
    }
}
