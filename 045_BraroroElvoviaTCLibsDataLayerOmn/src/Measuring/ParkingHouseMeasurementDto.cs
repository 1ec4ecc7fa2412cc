/*
 * Row shape for one parking-house measurement. The explicit IMeasurementDto.Id reads and writes
 * ParkingHouseID, so generic measurement code addresses the row by that key.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ParkingHouseMeasurementDto : IMeasurementDto
    {
        public int ParkingHouseID { get; set; }
        public DateTime MeasureTime { get; set; }
        public double? Measure { get; set; }
        public string Type { get; set; }
        int IMeasurementDto.Id
        {
            get => this.ParkingHouseID;
            set => this.ParkingHouseID = value;
        }
    }
}
