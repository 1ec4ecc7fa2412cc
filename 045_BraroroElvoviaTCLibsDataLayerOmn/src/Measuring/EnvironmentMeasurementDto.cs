/*
 * Holds one environment sensor reading: the sensor id, the time it was measured, the measurement
 * name and an optional value.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class EnvironmentMeasurementDto : IMeasurementDto
    {
        public int EnvironmentSensorID { get; set; }
        public DateTime MeasureTime { get; set; }
        /// <summary>
        /// The measurement name, matched against the name column of EnvironmentMeasurements when
        /// inserting and selecting.
        /// </summary>
        public string Type { get; set; }
        public double? Measure { get; set; }
        int IMeasurementDto.Id { get => EnvironmentSensorID; set => EnvironmentSensorID = value; }
    }
}
