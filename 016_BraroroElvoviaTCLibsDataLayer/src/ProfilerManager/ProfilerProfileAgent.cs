/*
 * Fans measurement profile writes and reads out to every registered profiler profile provider.
 * Writes hand the same model to each provider in turn. Reads merge all providers' results,
 * collecting asset identifiers into a set and concatenating profiles into a list.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager
{
    public class ProfilerProfileAgent : IProfilerProfileAgent
    {
        private readonly IDataProviderManager providerManager;

        public ProfilerProfileAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager;
        }

        public void AddOrUpdate(MeasurementProfileDataModel profile)
        {
            // Providers are called one after another, so if one throws, the providers after it are
            // not called.
            foreach (var provider in providerManager.GetProviders<IProfilerProfileProvider>())
            {
                provider.AddOrUpdate(profile);
            }
        }

        public void AddOrUpdateMany(IEnumerable<MeasurementProfileDataModel> profiles)
        {
            foreach (var provider in providerManager.GetProviders<IProfilerProfileProvider>())
            {
                // The same profiles sequence goes to every provider, so a lazy sequence may be
                // enumerated once per provider.
                provider.AddOrUpdateMany(profiles);
            }
        }

        public HashSet<string> GetConsideredAssets(AssetType assetType, DataSourceType dataSourceType, int profilationPeriodSeconds, DateTime currentDay)
        {
            // The HashSet uses default string equality, so an asset id returned by several
            // providers appears only once, and provider order is not kept.
            return new HashSet<string>(providerManager.GetProviders<IProfilerProfileProvider>().SelectMany(
                p => p.GetConsideredAssets(assetType, dataSourceType, profilationPeriodSeconds, currentDay)));
        }

        /// <summary>
        /// This overload narrows the query to one asset and sample type. The next one takes a whole
        /// asset type instead, and both build the merged list immediately.
        /// </summary>
        public IReadOnlyList<MeasurementProfileDataModel> GetLastProfiles(string dayType, Asset asset, SampleType sampleType, DataSourceType dataSourceType, int assetProfilationPeriodSeconds)
            => providerManager.GetProviders<IProfilerProfileProvider>().SelectMany(p => p.GetLastProfiles(dayType, asset, sampleType, dataSourceType, assetProfilationPeriodSeconds)).ToList();

        public IReadOnlyList<MeasurementProfileDataModel> GetLastProfiles(string dayType, AssetType assetType, DataSourceType dataSourceType, int assetProfilationPeriodSeconds)
            => providerManager.GetProviders<IProfilerProfileProvider>().SelectMany(p => p.GetLastProfiles(dayType, assetType, dataSourceType, assetProfilationPeriodSeconds)).ToList();
    }
}
