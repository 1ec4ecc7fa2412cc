/*
 * Routes measurement writes and reads to the IMeasurementProvider instances returned by the
 * provider manager and combines their answers into one result. Insert picks providers by the
 * measurement's asset, or by its type when no asset is set, and carries on past a provider that
 * fails. The Select methods query the providers and merge what they return. The only shared state
 * is the provider manager, which is fixed at construction.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
    using Braroro.Elvovia.TC.Libs.DataModels;

    /// <inheritdoc cref="IMeasurementAgent" />
    public class MeasurementAgent : IMeasurementAgent
    {
        #region Fields

        private readonly IDataProviderManager providerManager;

        #endregion Fields

        #region Constructors

        /// <inheritdoc cref="IMeasurementAgent.IMeasurementAgent(IDataProviderManager)" />
        public MeasurementAgent(IDataProviderManager providerManager)
        {
            // Rejecting null here lets every method use the manager without a check.
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        #endregion Constructors

        #region Methods

        /// <inheritdoc cref="IMeasurementAgent.Insert(Measurement)" />
        public bool Insert(Measurement value)
        {
            // A non-blank AssociatedAsset is used as the lookup key; a null, empty or
            // whitespace-only one falls back to value.Type. A null value throws
            // NullReferenceException here.
            IEnumerable<IMeasurementProvider> providers = string.IsNullOrWhiteSpace(value.AssociatedAsset)
                ? this.providerManager.GetProviders<IMeasurementProvider>(value.Type)
                : this.providerManager.GetProviders<IMeasurementProvider>(value.AssociatedAsset);

            // Unlike the Select methods, this method does not tolerate a null sequence from
            // GetProviders: Any throws ArgumentNullException on it.
            if (!providers.Any())
            {
                Logger.Info($"Provider not found for {value}", memberName: nameof(this.Insert));
                return false;
            }

            // The result is true only if at least one provider completed and every provider that
            // completed returned true; one false makes the whole insert false.
            bool returnValue = true;
            // Records whether any provider returned without throwing, so that every provider
            // failing gives false rather than the initial true.
            bool anyCompleted = false;

            foreach (var x in providers)
            {
                // A provider that throws is logged and skipped, so it neither stops the remaining
                // providers nor turns the result false while another provider completes.
                try
                {
                    bool provideRes = x.Insert(value);
                    Logger.Debug($"Insert provider {x.GetType().Name} returns {provideRes} | {value.ToStringLog()}", nameof(this.Insert));
                    returnValue &= provideRes;
                    anyCompleted = true;
                }
                catch (Exception ex)
                {
                    Logger.Warn("Provider " + x.GetType().Name + " error", ex, nameof(this.Insert));
                }
            }

            // Example: if A returns true and B throws, the result is true; if A returns true and B
            // returns false, it is false; if A and B both throw, it is false.
            return returnValue && anyCompleted;
        }

        /// <inheritdoc cref="IMeasurementAgent.Select(string, DateTime, DateTime)" />
        public IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to)
        {
            var providers = this.providerManager.GetProviders<IMeasurementProvider>(asset);
            // Providers are looked up by the asset. The null-conditional on each provider's result
            // passes a null on to SelectManySafe rather than calling WhereNotNull on it. A null
            // provider sequence makes the method return null.
            return providers?.SelectManySafe(x => x.Select(asset, from, to)?.WhereNotNull());
        }

        /// <inheritdoc cref="IMeasurementAgent.Select(string, DateTime, DateTime, DataSourceType)" />
        public IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to, DataSourceType dataSourceType)
        {
            var providers = this.providerManager.GetProviders<IMeasurementProvider>();
            // Every provider of this type is queried, whatever the asset, and the data source type
            // is passed through.
            return providers?.SelectManySafe(x => x.Select(asset, from, to, dataSourceType)?.WhereNotNull());
        }

        /// <inheritdoc cref="IMeasurementAgent.Select(string, AssetType, string, int)" />
        public Measurement Select(string asset, AssetType assetType, string measurementName, int intervalMinutes)
        {
            var providers = this.providerManager.GetProviders<IMeasurementProvider>();
            var measurements = providers?.Select(x => x.Select(asset, assetType, measurementName, intervalMinutes));
            // SingleOrDefault returns null when no provider gives a non-null measurement and
            // throws InvalidOperationException when two or more do, so at most one provider may
            // answer.
            return measurements?.WhereNotNull().SingleOrDefault();
        }

        /// <inheritdoc cref="IMeasurementAgent.Select(AssetType, DateTime, DateTime, DataSourceType)" />
        public IEnumerable<Measurement> Select(AssetType assetType, DateTime from, DateTime to, DataSourceType dataSourceType)
        {
            var providers = this.providerManager.GetProviders<IMeasurementProvider>();
            // Here WhereNotNull filters the merged sequence, not each provider's result.
            return providers?.SelectManySafe(x => x.Select(assetType, from, to, dataSourceType))?.WhereNotNull();
        }

        /// <inheritdoc cref="IMeasurementAgent.SelectDataLakeMeasurement(DateTime, DateTime)" />
        public IEnumerable<Measurement> SelectDataLakeMeasurement(DateTime from, DateTime to)
        {
            var providers = this.providerManager.GetProviders<IMeasurementProvider>();
            return providers?.SelectManySafe(x => x.SelectDataLakeMeasurement(from, to))?.WhereNotNull();
        }

        #endregion Methods
    }
}
