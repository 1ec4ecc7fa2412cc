/*
 * One named station value at one time, the shape produced by the GUID select; IMeasurementDto.Id
 * maps to MeasurementStationID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class StationMeasurementSingleDto : IMeasurementDto
    {
        public int MeasurementStationID { get; set; }
        public DateTime MeasureTime { get; set; }
        public string Type { get; set; }
        public double? Measure { get; set; }

        int IMeasurementDto.Id
        {
            get => this.MeasurementStationID;
            set => this.MeasurementStationID = value;
        }
    }
}
