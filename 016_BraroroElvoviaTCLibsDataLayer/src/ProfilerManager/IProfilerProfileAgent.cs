/*
 * Measurement profile storage: reading the latest profiles for a day type and period, either for
 * one asset and sample type or for a whole asset type, saving one or many profiles, and listing
 * considered assets.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels; 
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager
{
    public interface IProfilerProfileAgent
    {
        IReadOnlyList<MeasurementProfileDataModel> GetLastProfiles(
            string dayType,
            Asset asset,
            SampleType sampleType,
            DataSourceType dataSourceType,
            int assetProfilationPeriodSeconds);

        IReadOnlyList<MeasurementProfileDataModel> GetLastProfiles(
            string dayType,
            AssetType assetType,
            DataSourceType dataSourceType,
            int assetProfilationPeriodSeconds);

        void AddOrUpdate(MeasurementProfileDataModel profile);

        void AddOrUpdateMany(IEnumerable<MeasurementProfileDataModel> profiles);

        /// <summary>
        /// Returns asset identifiers for one day as a HashSet of strings, so each appears once.
        /// </summary>
        HashSet<string> GetConsideredAssets(AssetType assetType,
            DataSourceType dataSourceType,
            int profilationPeriodSeconds,
            DateTime currentDay);

    }
}
