/*
 * Holds one observed arc row. Ticks is computed from MeasureDateTime, and all measures, including
 * Data_Source, are required, non-nullable values.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Observed arc values on the 5-minute grid.
    /// </summary>
    public class MeasurementObservedDto
    {
        public DateTime MeasureDateTime { get; set; }

        public string MeasureDate { get; set; }

        /// <summary>
        /// This is read-only. A MeasureDateTime one step of five minutes later raises it by
        /// 3,000,000,000.
        /// </summary>
        public long Ticks { get => MeasureDateTime.Ticks; }

        public int Step_Code { get; set; }

        public int Id_Arc { get; set; }

        public double Flow { get; set; }

        public double T_Time { get; set; }

        public double Speed { get; set; }

        public double Dens { get; set; }

        public double Queue { get; set; }

        public int Data_Source { get; set; }

        public double Accuracy { get; set; }

        public double Flow_Accuracy { get; set; }

        public double Psat { get; set; }
    }
}
