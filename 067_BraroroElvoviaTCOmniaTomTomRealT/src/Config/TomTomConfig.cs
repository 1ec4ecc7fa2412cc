/*
 * Holds the feed's settings bound from the TomTomRealTimeDataFeed configuration section; the
 * interface below exposes them read-only, and the managers read view names, batching, recovery and
 * the sample period from it.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Config
{
    [ConfigSection("TomTomRealTimeDataFeed")]
    public class TomTomConfig : ITomTomConfig
    {
        public TimerOptions Timer { get; set; }

        public string OutputQueue { get; set; }

        public int MaxMinutesToKeepMeasurementsSent { get; set; }

        public int MaxMinutesToKeepMeasurementsNotSent { get; set; }

        public string InternalSystemUidFixed { get; set; }

        /// <summary>
        /// Upper bound on measures per broker message; the message batching treats zero or negative
        /// values as 1.
        /// </summary>
        public int MaxNumOfMeasureToBeSentOnBrokerMessage { get; set; }

        /// <summary>
        /// When true, the cdat column and its maximum are cast to timestamptz in the measure
        /// queries.
        /// </summary>
        public bool EnableTimezone { get; set; }

        public string ArcPositivePrefix { get; set; } = string.Empty;

        public string ArcNegativePrefix { get; set; } = "-";

        /// <summary>
        /// Both view names are trimmed and written after the public schema in the SQL text;
        /// MeasureView holds the measures and ArcView is joined to it on street and from-node.
        /// </summary>
        public string MeasureView { get; set; } = "tomtom_rltm";

        public string ArcView { get; set; } = "braroro_street";

        /// <summary>
        /// When true, newly read rows identical to stored ones with the same measure time are
        /// skipped.
        /// </summary>
        public bool UseRecovery { get; set; }

        public int CacheAbsoluteExpirationMinutes { get; set; } = 120;

        public int MeasurementPeriodSeconds { get; set; } = 60;
    }

    public interface ITomTomConfig
    {
        TimerOptions Timer { get; }

        string OutputQueue { get; }

        int MaxMinutesToKeepMeasurementsSent { get; }

        int MaxMinutesToKeepMeasurementsNotSent { get; }

        string InternalSystemUidFixed { get; }

        int MaxNumOfMeasureToBeSentOnBrokerMessage { get; }

        bool EnableTimezone { get; }

        string ArcPositivePrefix { get; }

        string ArcNegativePrefix { get; }

        string MeasureView { get; }

        string ArcView { get; }

        bool UseRecovery { get; }

        int CacheAbsoluteExpirationMinutes { get; }

        int MeasurementPeriodSeconds { get; }
    }
}
