using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// One collected value of an asset at a time.
    /// </summary>
    public class MeasurementCollectedDto
    {
        public int Id_Asset { get; set; }

        public DateTime MeasureDateTime { get; set; }

        public string Type { get; set; }

        public double Value { get; set; }
    }
}
