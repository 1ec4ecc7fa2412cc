/*
 * Holds one floating-car sample as a plain settable record: a vehicle number, a timestamp, a
 * Lat/Lng position, bearing and speed figures, distances and descriptive strings, with no logic or
 * validation of its own.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    public class MeasurementFloatingCarData
    {
        public int Veh { get; set; }

        public DateTime Timestamp { get; set; }

        public double Lat { get; set; }

        public double Lng { get; set; }

        /// <summary>
        /// Alt, Hdop, Global_distance and Traffic_dataId are nullable, so a missing reading stays
        /// null instead of becoming zero.
        /// </summary>
        public int? Alt { get; set; }

        public int Bearing { get; set; }

        public int Speed { get; set; }

        public int? Hdop { get; set; }

        public int Tracking_distance { get; set; }

        public int? Global_distance { get; set; }

        public string Event { get; set; }

        public string Tracking_type { get; set; }

        public string Vehicle_type { get; set; }

        public string Vehicle_information { get; set; }

        public int? Traffic_dataId { get; set; }
    }
}
