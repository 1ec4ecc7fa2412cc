/*
 * Reads vehicle tag data for one asset type from the IMeasurementVehicleTagProvider instances
 * registered for it and merges their results into one sequence.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    using System;
    using System.Collections.Generic;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.DataModels;

    /// <inheritdoc cref="IMeasurementVehicleTagAgent" />
    public class MeasurementVehicleTagAgent : IMeasurementVehicleTagAgent
    {
        #region Fields

        private readonly IDataProviderManager providerManager;

        #endregion Fields

        #region Constructors

        /// <inheritdoc cref="IMeasurementVehicleTagAgent.IMeasurementVehicleTagAgent(IDataProviderManager)" />
        public MeasurementVehicleTagAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        #endregion Constructors

        #region Methods

        /// <inheritdoc cref="IMeasurementVehicleTagAgent.Select(AssetType, DataSourceType, DateTime, DateTime)" />
        public IEnumerable<VehicleTag> Select(AssetType assetType, DataSourceType dataSourceType, DateTime from, DateTime to)
        {
            // The asset type only selects the providers and is not passed on, so each provider
            // sees just the data source type and the time range.
            var providers = this.providerManager.GetProviders<IMeasurementVehicleTagProvider>(assetType);
            // A null provider sequence makes the result null; nulls are removed from the merged
            // sequence.
            return providers?.SelectManySafe(x => x.Select(dataSourceType, from, to))?.WhereNotNull();
        }

        #endregion Methods
    }
}
