/*
 * Holds one predicted 15-minute arc measurement, with both a DateTime and a string form of the
 * date.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPredictedDto
    {
        public DateTime MeasureDateTime { get; set; }

        public string MeasureDate { get; set; }

        /// <summary>
        /// Ticks is recomputed from MeasureDateTime on each read and cannot be set separately.
        /// </summary>
        public long Ticks { get => MeasureDateTime.Ticks; }

        public int Step_Code { get; set; }

        public int Step_Index { get; set; }

        public int Id_Arc { get; set; }

        /// <summary>
        /// Flow, T_Time, Speed, Dens and Flow_On_Cap are non-nullable doubles, so unset values read
        /// as 0.
        /// </summary>
        public double Flow { get; set; }

        public double T_Time { get; set; }

        public double Speed { get; set; }

        public double Dens { get; set; }

        public double Flow_On_Cap { get; set; }
    }
}
