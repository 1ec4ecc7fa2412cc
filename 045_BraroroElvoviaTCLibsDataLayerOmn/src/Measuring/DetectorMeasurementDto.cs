/*
 * Holds one detector traffic sample: vehicle count, speed, occupancy and accuracy at a timestamp.
 * Each nullable value can be missing on its own.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class DetectorMeasurementDto : IMeasurementDto
    {
        public int DetectorID { get; set; }
        public DateTime Timestamp { get; set; }
        public int? Vehicles { get; set; }
        public double? Speed { get; set; }
        public double? Occupancy { get; set; }
        public double? Accuracy { get; set; }
        /// <summary>
        /// Exposes DetectorID through the common Id, which the select base fills from its Id
        /// filter.
        /// </summary>
        int IMeasurementDto.Id { get => DetectorID; set => DetectorID = value; }
    }
}
