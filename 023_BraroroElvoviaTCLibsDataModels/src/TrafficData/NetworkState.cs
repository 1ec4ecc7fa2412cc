using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.TrafficData
{
    /// <summary>
    /// This class represents a arc in a certain moment in time (date)
    /// </summary>
    [Serializable()]
    public class NetworkState
    {
        /// <summary>
        /// Gets or sets the identifier of the arc
        /// </summary>
        public double ArcId { get; set; }

        /// <summary>
        /// Gets or sets the OpenLR of the arc
        /// </summary>
        public string OpenLR { get; set; }

        /// <summary>
        /// Gets or sets the geometry in WKT of the arc 
        /// </summary>
        public string NativeGeometryWkt { get; set; }

        /// <summary>
        /// Gets or sets the date of this arc broadcast
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets or sets the step code
        /// </summary>
        public int? StepCode { get; set; }

        /// <summary>
        /// Gets or sets the travel time
        /// </summary>
        public double? TravelTime { get; set; }

        /// <summary>
        /// Gets or sets the flow value in vehicles per hour
        /// </summary>
        public double? Flow { get; set; }

        /// <summary>
        /// Gets or sets the level of service
        /// </summary>
        public string LevelOfService { get; set; }
    }
}
