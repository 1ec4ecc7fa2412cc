/*
 * Holds one traffic value of a named type for a detector at a timestamp, with an optional
 * accuracy. These rows come from a stored procedure.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class DetectorTrafficMeasurementDto : IMeasurementDto
    {
        public int DetectorID { get; set; }
        public DateTime Timestamp { get; set; }
        public double TrafficData { get; set; }
        public string Type { get; set; }
        public double? Accuracy { get; set; }
        /// <summary>
        /// Exposes DetectorID through the common Id.
        /// </summary>
        int IMeasurementDto.Id { get => DetectorID; set => DetectorID = value; }
    }
}
