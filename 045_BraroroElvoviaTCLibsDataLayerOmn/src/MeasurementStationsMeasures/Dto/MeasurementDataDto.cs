/*
 * Holds one station reading at a timestamp: vehicle count, speed, occupancy, and an accuracy that
 * may be null.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures.Dto
{
    public class MeasurementDataDto
    {
        public int MeasurementStationId { get; set; }
        public DateTime Timestamp { get; set; }
        public int Vehicles { get; set; }
        public double Speed { get; set; }
        public double Occupancy { get; set; }
        public int? Accuracy { get; set; }
    }
}
