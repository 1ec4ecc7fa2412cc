/*
 * Row shape for path travel-time measurements passed to the travel time insert command. Ticks is
 * computed from MeasureDateTime on every read. Accuracy and Reference_T_Time may be null.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementTravelTimeDto
    {
        public DateTime MeasureDateTime { get; set; }
        public long Ticks => MeasureDateTime.Ticks;
        public DateTime Timestamp { get; set; }
        public int Id_Path { get; set; }
        public int Id_System { get; set; }
        public int T_Time { get; set; }
        public double Speed { get; set; }
        public double? Accuracy { get; set; }
        public double? Reference_T_Time { get; set; }
    }
}
