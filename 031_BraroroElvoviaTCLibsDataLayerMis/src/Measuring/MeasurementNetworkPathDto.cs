using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// One row of GetPathHisMeasureByGuid: path, measure value, time and measure type.
    /// </summary>
    public class MeasurementNetworkPathDto
    {
        public int PathID { get; set; }

        public double Measure { get; set; }

        public DateTime MeasureTime { get; set; }

        public string Type { get; set; }
    }
}
