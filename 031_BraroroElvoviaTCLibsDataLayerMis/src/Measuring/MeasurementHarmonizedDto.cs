/*
 * Holds one harmonized arc row. Ticks is derived from MeasureDateTime rather than stored, and
 * every measure is nullable, so a row can carry only some values.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Harmonized arc values on the 5-minute grid.
    /// </summary>
    public class MeasurementHarmonizedDto
    {
        public DateTime MeasureDateTime { get; set; }

        public string MeasureDate { get; set; }

        /// <summary>
        /// This is read-only and counts 100-nanosecond units. For example, two rows five minutes
        /// apart differ by 5 × 60 × 10,000,000 = 3,000,000,000.
        /// </summary>
        public long Ticks { get => MeasureDateTime.Ticks; }

        public int Step_Code { get; set; }

        public int Id_Arc { get; set; }

        public int Id_System { get; set; }

        public double? Flow { get; set; }

        public double? Count { get; set; }

        public double? T_Time { get; set; }

        public double? Speed { get; set; }

        public double? Occupacy { get; set; }

        public double? Psat { get; set; }

        public double? Queue { get; set; }

        public double? Gap { get; set; }

        public double? Headway { get; set; }

        public double? Accuracy { get; set; }
    }
}
