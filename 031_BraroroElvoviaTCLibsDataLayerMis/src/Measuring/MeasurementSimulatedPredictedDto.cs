/*
 * Row shape for one simulated or predicted arc measurement, with int and double fields. The
 * timestamp is kept both as a DateTime and as a string, and Ticks is derived from the DateTime.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementSimulatedPredictedDto
    {
        public DateTime MeasureDateTime { get; set; }
        public string MeasureDate { get; set; }
        /// <summary>
        /// Read-only value derived from MeasureDateTime in 100-nanosecond units; one second after
        /// DateTime.MinValue gives 10,000,000. It follows MeasureDateTime whenever that is set.
        /// </summary>
        public Int64 Ticks
        {
            get
            {
                return this.MeasureDateTime.Ticks;
            }
        }
        public int Step_Code { get; set; }
        public int Step_Index { get; set; }
        public int Id_Arc { get; set; }
        public double Flow { get; set; }
        public double T_Time { get; set; }
        public double Speed { get; set; }
        public double Dens { get; set; }
        public double Flow_On_Cap { get; set; }
        public int SimulationId { get; set; }
        public double Incoming_Flow { get; set; }
        public double Average_Flow { get; set; }
        public double Exit_Capacity { get; set; }
        public double Queue_Length { get; set; }
        public double Share_Queing_Vehicles { get; set; }
        public double Exit_Section_Traffic_State { get; set; }
        public int Count { get; set; }
        public double Vertical_Storage { get; set; }
        public double Entry_Section_Traffic_State { get; set; }
        public double Free_Flow_T_Time { get; set; }
        public double Computed_T_Time { get; set; }

    }
}
