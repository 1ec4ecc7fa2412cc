using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models
{
    /// <summary>
    /// One broker message built from a batch of readings: the measurements of the readings that
    /// have an arc, and apart the readings that have none.
    /// </summary>
    public class MessageMapping
    {
        public MeasurementCollection MeasurementCollection { get; set; } = new MeasurementCollection(new List<Measurement>());

        public List<TomTomMeasure> MeasurementsMapped { get; set; } = new List<TomTomMeasure>();

        public List<TomTomMeasure> MeasurementsNotMapped { get; set; } = new List<TomTomMeasure>();
    }
}
