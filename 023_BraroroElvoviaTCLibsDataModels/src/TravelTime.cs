using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Travel time result between two detectors with the derived speed.
    /// </summary>
    public class TravelTime
    {
        /// <summary>
        /// To be computed from source and target detector.
        /// </summary>
        public string Uid { get; set; }

        public int Id { get; set; }

        public DateTime Timestamp { get; set; }

        public string VehicleTag { get; set; }

        public int Value { get; set; }

        public int SystemId { get; set; }

        public double Speed { get; set; }
    }
}
