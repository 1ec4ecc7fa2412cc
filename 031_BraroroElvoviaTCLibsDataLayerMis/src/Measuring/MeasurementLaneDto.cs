/*
 * Holds one per-lane row with two separate times, MeasureDateTime and Timestamp. Most measures are
 * required doubles; Accuracy and the six Std_dev members are nullable and may be missing.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Per-lane values: the arc record plus lane number, length and standard deviations.
    /// </summary>
    public class MeasurementLaneDto
    {
        public DateTime MeasureDateTime { get; set; }

        public DateTime Timestamp { get; set; }

        public int Id_Arc { get; set; }

        public int Id_System { get; set; }

        public int LaneNumber { get; set; }

        public int Class { get; set; }

        public int Class_Type { get; set; }

        public int Class_Num { get; set; }

        public double Flow { get; set; }

        public double Count { get; set; }

        public double T_Time { get; set; }

        public double Speed { get; set; }

        public double Occupacy { get; set; }

        public double Psat { get; set; }

        public double Queue { get; set; }

        public double Gap { get; set; }

        public double Headway { get; set; }

        /// <summary>
        /// Accuracy is nullable, unlike the other measures above it, so it may be absent even when
        /// they are set.
        /// </summary>
        public double? Accuracy { get; set; }

        public double Length { get; set; }

        /// <summary>
        /// Each standard deviation is nullable on its own, so a row can carry some of them and not
        /// others.
        /// </summary>
        public double? Std_dev_flow { get; set; }

        public double? Std_dev_t_time { get; set; }

        public double? Std_dev_speed { get; set; }

        public double? Std_dev_occupancy { get; set; }

        public double? Std_dev_gap { get; set; }

        public double? Std_dev_length { get; set; }
    }
}
