/*
 * Declares profile storage: latest profiles for a day type and profiling period, per asset and
 * sample type or per asset type, single and bulk add-or-update, and the set of considered assets.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager
{
    public interface IProfilerProfileProvider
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
        /// Considered assets come back as a HashSet of strings for one current day, without
        /// duplicates.
        /// </summary>
        HashSet<string> GetConsideredAssets(AssetType assetType,
            DataSourceType dataSourceType,
            int profilationPeriodSeconds,
            DateTime currentDay);
    }
}
