/*
 * Reads floating car data by asking every registered IMeasurementFloatingCarDataProvider for the
 * same nullable time range and vehicle type and merging their results. The provider manager
 * injected at construction is the only state.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    using System;
    using System.Collections.Generic;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.DataModels;

    /// <inheritdoc cref="IMeasurementFloatingCarDataAgent" />
    public class MeasurementFloatingCarDataAgent : IMeasurementFloatingCarDataAgent
    {
        #region Fields

        private readonly IDataProviderManager providerManager;

        #endregion Fields

        #region Constructors

        /// <inheritdoc cref="IMeasurementFloatingCarDataAgent.IMeasurementFloatingCarDataAgent(IDataProviderManager)" />
        public MeasurementFloatingCarDataAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        #endregion Constructors

        #region Methods

        /// <inheritdoc cref="IMeasurementFloatingCarDataAgent.Select(DateTime?, DateTime?, string)" />
        public IEnumerable<MeasurementFloatingCarData> Select(DateTime? from, DateTime? to, string vehicleType)
        {
            var providers = this.providerManager.GetProviders<IMeasurementFloatingCarDataProvider>();
            // A null provider sequence returns null. Otherwise the merged sequence is filtered
            // with WhereNotNull, and from, to and vehicleType reach each provider unchanged, null
            // included.
            return providers?.SelectManySafe(x => x.Select(from, to, vehicleType))?.WhereNotNull();
        }

        #endregion Methods
    }
}
