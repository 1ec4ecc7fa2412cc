/*
 * Row shape for one parking-sign reading: the message shown at a given row and column of the sign
 * at a given time. IMeasurementDto.Id maps to ParkingSignID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ParkingSignMeasurementDto : IMeasurementDto
    {
        public int ParkingSignID { get; set; }
        public DateTime MeasureTime { get; set; }
        public int ParkingSignRowID { get; set; }
        public int ParkingSignColumnID { get; set; }
        public string ParkingSignMessage { get; set; }

        int IMeasurementDto.Id
        {
            get => this.ParkingSignID;
            set => this.ParkingSignID = value;
        }
    }
}
