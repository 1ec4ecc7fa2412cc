using System;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Config;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers
{
    /// <summary>
    /// Finds the arc of a reading in the status map. The TomTom street id carries the direction
    /// in its sign; the arc ExternalId is the unsigned id behind ArcPositivePrefix, or behind
    /// ArcNegativePrefix for the negative direction ("-" by default, so by default the id is kept
    /// as it is). Arcs are assets of type Arc of the system InternalSystemUidFixed.
    /// </summary>
    public class ArcManager : IArcManager
    {
        private readonly IStatusMap statusMap;
        private readonly ITomTomConfig config;

        public ArcManager(IStatusMap statusMap, ITomTomConfig config)
        {
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public Asset GetArc(TomTomMeasure measure)
        {
            var street = measure.StreetTomTom ?? string.Empty;
            var externalId = street.StartsWith("-")
                ? config.ArcNegativePrefix + street.Substring(1)
                : config.ArcPositivePrefix + street;

            return statusMap.Asset.Get(new AssetExternalKey(externalId, config.InternalSystemUidFixed, AssetType.Arc));
        }
    }
}
