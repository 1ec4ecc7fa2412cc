/*
 * Row shape for bulk simulated and predicted arc measurements, using compact column types: an
 * Int16 step code, a byte step index and float metrics. The date and count are nullable.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementSimulatedPredictedBulkDto
    {
        public DateTime? date { get; set; }
        public Int16 Step_Code { get; set; }
        /// <summary>
        /// Step_Index is a byte, so it holds only 0 to 255; a step index of 300 cannot be stored
        /// here.
        /// </summary>
        public byte Step_Index { get; set; }
        public Int32 Id_Arc { get; set; }
        public float Flow { get; set; }
        public float T_Time { get; set; }
        public float Speed { get; set; }
        public float Dens { get; set; }
        public float Flow_On_Cap { get; set; }
        public Int32 Simulation_Id { get; set; }
        public float Incoming_Flow { get; set; }
        public float Average_Flow { get; set; }
        public float Exit_Capacity { get; set; }
        public float Queue_Length { get; set; }
        public float Share_Queing_Vehicles { get; set; }
        public float Exit_Section_Traffic_State { get; set; }
        /// <summary>
        /// Count is nullable, like date, so a missing value stays null instead of becoming 0.
        /// </summary>
        public int? Count { get; set; }
        public float Vertical_Storage { get; set; }
        public float Entry_Section_Traffic_State { get; set; }
        public float Free_Flow_T_Time { get; set; }
        public float Computed_T_Time { get; set; }
    }
}
