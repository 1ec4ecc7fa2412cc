/*
 * Measurement data as XML: a Measurement holds timed measures, each with key-value data and
 * per-sensor data. Datum is the attribute-only key-value item that the parking helpers look up by
 * Key.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Omnia.Server.Controllers.V3
{
    public class Measurement
    {
        public Measurement()
        {
            //Constructor purpose is to make XML deserialization easier for grandchildren.
        }

        public Measurement(Measure measure)
        {
            Measures = new List<Measure> { measure ?? throw new ArgumentNullException(nameof(measure)) };
        }

        /// <summary>
        /// Has no default list, so it stays null unless XML or the single-measure constructor sets
        /// it.
        /// </summary>
        public List<Measure> Measures { get; set; }
    }

    public class Measure
    {
        [XmlAttribute]
        public string MeasureTimeUTC { get; set; }

        /// <summary>
        /// Parsed on each read by Convert.ToDateTime; null text gives DateTime.MinValue and
        /// malformed text throws.
        /// </summary>
        public DateTime MeasureTime => Convert.ToDateTime(MeasureTimeUTC);

        public List<Datum> Data { get; set; }

        public List<Sensor> Sensors { get; set; }
    }

    public class Sensor
    {
        public string GUID { get; set; }
        public List<Datum> Data { get; set; }
    }

    public class Datum
    {
        public const string GroupKey = "Parking";

        public Datum() { }

        public Datum(string key, string value)
        {
            Group = GroupKey;
            Key = key;
            Value = value;
        }

        [XmlAttribute]
        public string Group { get; set; }
        [XmlAttribute]
        public string Key { get; set; }
        [XmlAttribute]
        public string Value { get; set; }
    }
}
