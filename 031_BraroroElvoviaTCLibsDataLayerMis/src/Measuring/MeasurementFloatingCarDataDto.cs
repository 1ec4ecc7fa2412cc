/*
 * Holds one floating car position row as settable properties for the mapper. Alt, Hdop and
 * Global_distance are nullable, so a row may lack them; the other numbers are required values.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// One floating car position; members match MeasurementFloatingCarData by name.
    /// </summary>
    public class MeasurementFloatingCarDataDto
    {
        public int Veh { get; set; }

        public DateTime Timestamp { get; set; }

        public double Lat { get; set; }

        public double Lng { get; set; }

        public int? Alt { get; set; }

        public int Bearing { get; set; }

        public int Speed { get; set; }

        public int? Hdop { get; set; }

        /// <summary>
        /// Tracking_distance is a plain int, while Global_distance below is nullable, so only the
        /// latter can be absent.
        /// </summary>
        public int Tracking_distance { get; set; }

        public int? Global_distance { get; set; }

        public string Event { get; set; }

        public string Tracking_type { get; set; }

        public string Vehicle_type { get; set; }

        public string Vehicle_information { get; set; }
    }
}
