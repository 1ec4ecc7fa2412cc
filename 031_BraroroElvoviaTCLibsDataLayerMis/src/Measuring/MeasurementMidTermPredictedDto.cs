using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Mid-term predicted arc values; Day_Index is the day offset of the prediction.
    /// </summary>
    public class MeasurementMidTermPredictedDto
    {
        public DateTime MeasureDateTime { get; set; }

        public string MeasureDate { get; set; }

        public long Ticks { get => MeasureDateTime.Ticks; }

        public int Step_Code { get; set; }

        public int Day_Index { get; set; }

        public int Id_Arc { get; set; }

        public double Flow { get; set; }

        public double T_Time { get; set; }

        public double Speed { get; set; }

        public double Dens { get; set; }
    }
}
