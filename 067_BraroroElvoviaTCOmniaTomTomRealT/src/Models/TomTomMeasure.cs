using System;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models
{
    /// <summary>
    /// One TomTom speed reading of a street segment (strt, fsnd) with the TomTom street it maps to,
    /// as read from the measure view joined with the arc view; kept in SQLite until sent.
    /// </summary>
    public class TomTomMeasure : IPersistenceEntity
    {
        public Guid Guid { get; set; }

        public string Strt { get; set; }

        public string Fsnd { get; set; }

        /// <summary>
        /// Speed in km/h.
        /// </summary>
        public double Speed { get; set; }

        public double Reliability { get; set; }

        /// <summary>
        /// Time of the reading (cdat), in UTC.
        /// </summary>
        public DateTime MeasureTime { get; set; }

        public bool IsSent { get; set; }

        /// <summary>
        /// TomTom street id; a leading "-" marks the negative direction.
        /// </summary>
        public string StreetTomTom { get; set; }

        public string FromNodeTomTom { get; set; }
    }
}
