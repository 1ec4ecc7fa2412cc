/*
 * Aggregated reading of one measurement station: vehicle count, speed, occupancy and accuracy,
 * each optional. IMeasurementDto.Id maps to MeasurementStationID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class StationMeasurementDto : IMeasurementDto
    {
        public int MeasurementStationID { get; set; }
        public DateTime Timestamp { get; set; }
        public int? Vehicles { get; set; }
        public double? Speed { get; set; }
        public double? Occupancy { get; set; }
        public double? Accuracy { get; set; }
        int IMeasurementDto.Id
        {
            get => this.MeasurementStationID;
            set => this.MeasurementStationID = value;
        }
    }
}
