/*
 * Row shape for vehicle tag readings, used by the vehicle tag insert command and as the row type
 * read back by MeasurementVehicleTagSelect. Ticks is computed from Date on every read.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementVehicleTagDto
    {
        public DateTime Date { get; set; }
        public string DayName { get; set; }
        public long Ticks => Date.Ticks;
        public string Guid_Sensor { get; set; }
        public DateTime Timestamp { get; set; }
        public string Vehicle_Tag { get; set; }
    }
}
