namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    using System;
    using System.Collections.Generic;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
    using Braroro.Elvovia.TC.Libs.DataModels;

    /// <summary>
    /// Represents the provider for the Measurement DataLayer.
    /// </summary>
    public class MeasurementProvider : IMeasurementProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementProvider"/> class.
        /// </summary>
        public MeasurementProvider()
        {
        }

        /// <inheritdoc/>
        public IEnumerable<MeasurementDataModel> GetMeasures(
            AssetType assetType,
            DataSourceType dataSourceType,
            AssetIdentity[] ids,
            TimeSpan timeStep,
            PeriodInfoDataModel[] periods)
        {
            // dummy return
            return new List<MeasurementDataModel>();
        }
    }
}
