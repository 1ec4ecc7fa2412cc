/*
 * Holds one classified detector measurement: counts, speed, length and weight for a detector, a
 * timestamp and a vehicle class.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class DetectorMeasurementClassifiedDto : IMeasurementDto
    {
        public int DetectorID { get; set; }
        /// <summary>
        /// Must hold the GUID of a row in CD_Classes, because the classified insert uses it to look
        /// up ClassID.
        /// </summary>
        public string UId { get; set; }
        public DateTime Timestamp { get; set; }
        public int? Counts { get; set; }
        public double? Speed { get; set; }
        public double? Length { get; set; }
        public double? Weight { get; set; }
        int IMeasurementDto.Id { get => DetectorID; set => DetectorID = value; }
    }
}
