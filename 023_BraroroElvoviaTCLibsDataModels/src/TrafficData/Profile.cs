using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.TrafficData
{
    /// <summary>
    /// Represents a vehicle profile
    /// </summary>
    [Serializable()]
    public class Profile
    {
        /// <summary>
        /// Gets or sets the arc id
        /// </summary>
        public long? ArcID { get; set; }

        /// <summary>
        /// Gets or sets the arc external id
        /// </summary>
        public string ExternalID { get; set; }

        /// <summary>
        /// Gets or sets the arc OpenLR string
        /// </summary>
        public string OpenLR { get; set; }

        /// <summary>
        /// Gets or sets the profile date
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets or sets the profile timer code
        /// </summary>
        public int? StepCode { get; set; }

        /// <summary>
        /// Gets or sets the flow in vehicles per hour
        /// </summary>
        public double? Flow { get; set; }

        /// <summary>
        /// Gets or sets the travel time in seconds
        /// </summary>
        public double? TravelTime { get; set; }

        /// <summary>
        /// Gets or sets the speed in kilometers by hour
        /// </summary>
        public double? Speed { get; set; }

        /// <summary>
        /// Gets or sets the density estimative in vehicles by Kilometer
        /// </summary>
        public double? Density { get; set; }

        /// <summary>
        /// Gets or sets the day type string that represents this profile
        /// </summary>
        public string DayType { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the vector for start extrema points of arc
        /// </summary>
        public string TomtomStrt { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the vector for final extrema points of arc
        /// </summary>
        public string TomtomFsnd { get; set; }
    }
}
