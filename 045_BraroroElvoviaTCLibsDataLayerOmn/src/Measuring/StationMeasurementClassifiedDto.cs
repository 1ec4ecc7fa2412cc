/*
 * Classified measurement of one station for a class identified by UId, with optional counts,
 * speed, accuracy, length and weight. IMeasurementDto.Id maps to MeasurementStationID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class StationMeasurementClassifiedDto : IMeasurementDto
    {
        public int MeasurementStationID { get; set; }
        public string UId { get; set; }
        public DateTime Timestamp { get; set; }
        public int? Counts { get; set; }
        public double? Speed { get; set; }
        public double? Accuracy { get; set; }
        public double? Length { get; set; }
        public double? Weight { get; set; }
        int IMeasurementDto.Id
        {
            get => this.MeasurementStationID;
            set => this.MeasurementStationID = value;
        }
    }
}
