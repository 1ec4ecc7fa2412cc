using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.TrafficData
{
    /// <summary>
    /// Defines a forecast data for a specified minute
    /// </summary>
    [Serializable()]
    public class Forecast
    {
        /// <summary>
        /// Gets or sets the arc id
        /// </summary>
        public long ArcID { get; set; }

        /// <summary>
        /// Gets or sets the external id of the arc
        /// </summary>
        public string ExternalID { get; set; }

        /// <summary>
        /// Gets or sets the arc OpenLR string
        /// </summary>
        public string OpenLR { get; set; }

        /// <summary>
        /// Gets or sets the link length in meters
        /// </summary>
        public double? Length { get; set; }

        /// <summary>
        /// Gets or sets the maximum speed in meters by second
        /// </summary>
        public int? SpeedMax { get; set; }

        /// <summary>
        /// Gets or sets the start date for this parameter
        /// </summary>
        public DateTime? DateNow { get; set; }

        /// <summary>
        /// Gets or sets the step code for the broadcasted date
        /// </summary>
        public int? StepCodeNow { get; set; }

        /// <summary>
        /// Gets or sets the step index for the starting step code
        /// </summary>
        public int? StepIndexNow { get; set; }

        /// <summary>
        /// Gets or sets the vehicles flow value in vehicles per hour
        /// </summary>
        public double? FlowNow { get; set; }

        /// <summary>
        /// Gets or sets the link travel time
        /// </summary>
        public double? TravelTimeNow { get; set; }

        /// <summary>
        /// Gets or sets the average speed in kilometers by hour
        /// </summary>
        public double? SpeedNow { get; set; }

        /// <summary>
        /// Gets or sets the average density in vehicles by kilometer
        /// </summary>
        public double? DensityNow { get; set; }

        /// <summary>
        /// Gets or sets the start date for the next parameter
        /// </summary>
        public DateTime? Date15 { get; set; }

        /// <summary>
        /// Gets or sets the step code for the broadcasted dat
        /// </summary>
        public int? StepCode15 { get; set; }

        /// <summary>
        /// Gets or sets the step index for the starting step code
        /// </summary>
        public int? StepIndex15 { get; set; }

        /// <summary>
        /// Gets or sets the vehicles flow value in vehicles per hour
        /// </summary>
        public double? Flow15 { get; set; }

        /// <summary>
        /// Gets or sets the link travel time
        /// </summary>
        public double? TravelTime15 { get; set; }

        /// <summary>
        /// Gets or sets the average speed in kilometers by hour
        /// </summary>
        public double? Speed15 { get; set; }

        /// <summary>
        /// Gets or sets the average density in vehicles by kilometer
        /// </summary>
        public double? Density15 { get; set; }

        /// <summary>
        /// Gets or sets the start date for the next parameter
        /// </summary>
        public DateTime? Date30 { get; set; }

        /// <summary>
        /// Gets or sets the step code for the broadcasted dat
        /// </summary>
        public int? StepCode30 { get; set; }

        /// <summary>
        /// Gets or sets the step index for the starting step code
        /// </summary>
        public int? StepIndex30 { get; set; }

        /// <summary>
        /// Gets or sets the vehicles flow value in vehicles per hour
        /// </summary>
        public double? Flow30 { get; set; }

        /// <summary>
        /// Gets or sets the link travel time
        /// </summary>
        public double? TravelTime30 { get; set; }

        /// <summary>
        /// Gets or sets the average speed in kilometers by hour
        /// </summary>
        public double? Speed30 { get; set; }

        /// <summary>
        /// Gets or sets the average density in vehicles by kilometer
        /// </summary>
        public double? Density30 { get; set; }

        /// <summary>
        /// Gets or sets the start date for the next parameter
        /// </summary>
        public DateTime? Date45 { get; set; }

        /// <summary>
        /// Gets or sets the step code for the broadcasted dat
        /// </summary>
        public int? StepCode45 { get; set; }

        /// <summary>
        /// Gets or sets the step index for the starting step code
        /// </summary>
        public int? StepIndex45 { get; set; }

        /// <summary>
        /// Gets or sets the vehicles flow value in vehicles per hour
        /// </summary>
        public double? Flow45 { get; set; }

        /// <summary>
        /// Gets or sets the link travel time
        /// </summary>
        public double? TravelTime45 { get; set; }

        /// <summary>
        /// Gets or sets the average speed in kilometers by hour
        /// </summary>
        public double? Speed45 { get; set; }

        /// <summary>
        /// Gets or sets the average density in vehicles by kilometer
        /// </summary>
        public double? Density45 { get; set; }

        /// <summary>
        /// Gets or sets the start date for the next parameter
        /// </summary>
        public DateTime? Date60 { get; set; }

        /// <summary>
        /// Gets or sets the step code for the broadcasted dat
        /// </summary>
        public int? StepCode60 { get; set; }

        /// <summary>
        /// Gets or sets the step index for the starting step code
        /// </summary>
        public int? StepIndex60 { get; set; }

        /// <summary>
        /// Gets or sets the vehicles flow value in vehicles per hour
        /// </summary>
        public double? Flow60 { get; set; }

        /// <summary>
        /// Gets or sets the link travel time
        /// </summary>
        public double? TravelTime60 { get; set; }

        /// <summary>
        /// Gets or sets the average speed in kilometers by hour
        /// </summary>
        public double? Speed60 { get; set; }

        /// <summary>
        /// Gets or sets the average density in vehicles by kilometer
        /// </summary>
        public double? Density60 { get; set; }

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
