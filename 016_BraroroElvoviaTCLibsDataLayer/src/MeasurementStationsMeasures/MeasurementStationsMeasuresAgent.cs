/*
 * Collects measurements for one station over a time window from every
 * IMeasurementStationsMeasuresProvider, after guarding the inputs; a rejected input or a missing
 * provider yields an empty list plus a log entry instead of an exception.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.MeasurementStationsMeasures
{
    /// <summary>
    /// Measurement Stations Measures agent
    /// </summary>
    public class MeasurementStationsMeasuresAgent : IMeasurementStationsMeasuresAgent
    {
        private readonly IDataProviderManager providerManager;

        public MeasurementStationsMeasuresAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public List<Measurement> GetMeasurements(int measurementStationId, DateTime fromTime, DateTime toTime)
        {
            // Ids of zero or below are rejected, e.g. 0 or -5 return an empty list.
            if (measurementStationId <= 0)
            {
                Logger.Warn($"⚠ Invalid measurement station ID: {measurementStationId}");
                return new List<Measurement>();
            }

            // An empty window, where fromTime equals toTime, is rejected along with a reversed
            // one.
            if (fromTime >= toTime)
            {
                Logger.Warn($"⚠ FromTime must be earlier than ToTime: {fromTime} - {toTime}");
                return new List<Measurement>();
            }

            var providers = this.providerManager.GetProviders<IMeasurementStationsMeasuresProvider>();

            // Missing providers are logged as an error, not a warning.
            if (providers == null || !providers.Any())
            {
                Logger.Error("❌ No measurement stations measures providers available.");
                return new List<Measurement>();
            }

            // Results from all providers are concatenated in provider order and materialized.
            return providers
                .SelectMany(p => p.GetMeasurements(measurementStationId, fromTime, toTime))
                .ToList();
        }
    }
}
