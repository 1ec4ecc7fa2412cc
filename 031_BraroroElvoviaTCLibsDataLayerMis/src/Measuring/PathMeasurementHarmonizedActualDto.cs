using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// One row of harmonized path measurements for the bulk insert; nullable values let a row carry
    /// only the measures its source system reports.
    /// </summary>
    public class PathMeasurementHarmonizedActualDto
    {
        public DateTime Date { get; set; }
        public DateTime Timestamp { get; set; }
        /// <summary>
        /// Together with Id_System and Timestamp this identifies which path and source the row
        /// describes.
        /// </summary>
        public int Id_Path { get; set; }
        public int Id_System { get; set; }
        public double? Flow { get; set; }
        /// <summary>
        /// Number of vehicles in a typ time interval.
        /// </summary>
        public double? Count { get; set; }
        /// <summary>
        /// Travel time in a typ time interval.
        /// </summary>
        public int? T_Time { get; set; }
        public double? Speed { get; set; }
        public double? Occupacy { get; set; }
        public double? Psat { get; set; }
        public double? Queue { get; set; }
        public double? Gap { get; set; }
        public double? Headway { get; set; }
        public double? Accuracy { get; set; }
        /// <summary>
        /// Kept as whole units like T_Time, so the two travel times stay directly comparable.
        /// </summary>
        public int? Free_Flow_T_Time { get; set; }
    }
}
