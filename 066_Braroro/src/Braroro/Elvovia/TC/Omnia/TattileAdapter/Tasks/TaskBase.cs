/*
 * Builds in-memory device lookups from the status map for the tasks derived from this class.
 * GetDevices clears and refills three protected dictionaries. LPR units and detection units of the
 * configured device type are keyed by their IP_ADDRESS parameter, and detectors are grouped under
 * the Id of the detection unit they name. Subclasses must call GetDevices before reading the
 * caches, which change only when it runs again.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Tasks
{
    public abstract class TaskBase : HostedServiceBase
    {
        protected readonly IStatusMap statusMap;
        protected readonly IOmniaMappingConfiguration omniaMappingConfiguration;

        /// <summary>
        /// Keyed by the IP address string from each unit's IP_ADDRESS parameter, so units that
        /// share an address share one entry.
        /// </summary>
        protected Dictionary<string, Asset> detectionunitsCache = new Dictionary<string, Asset>();
        protected Dictionary<string, Asset> lprunitsCache = new Dictionary<string, Asset>();
        /// <summary>
        /// Keyed by detection unit Id; every cached detection unit gets a list here, which may be
        /// empty.
        /// </summary>
        protected Dictionary<int, List<Asset>> detectorsCache = new Dictionary<int, List<Asset>>();

        public TaskBase(
            IStatusMap statusMap,
            IOmniaMappingConfiguration omniaMappingConfiguration)
        {
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.omniaMappingConfiguration =
                omniaMappingConfiguration ?? throw new ArgumentNullException(nameof(omniaMappingConfiguration));
        }

        protected void GetDevices()
        {
            detectionunitsCache.Clear();
            lprunitsCache.Clear();
            detectorsCache.Clear();

            var lpruList = statusMap.Asset.GetAll(new DeviceKey(AssetType.LprUnit, omniaMappingConfiguration.DeviceType));
            foreach (var lpru in lpruList)
            {
                // The key match is exact and case-sensitive, and a unit with no non-null
                // IP_ADDRESS value yields null and is left out of the cache.
                var ipAddress = lpru.Parameters.FirstOrDefault(p => p.Key == "IP_ADDRESS" && p.Value != null)?.Value?.ToString();
                {
                    if (ipAddress != null)
                    {
                        lprunitsCache.AddOrUpdate(ipAddress, lpru);
                    }
                }
            }

            IEnumerable<Asset> duList = statusMap.Asset.GetAll(new DeviceKey(AssetType.DetectionUnit, omniaMappingConfiguration.DeviceType));
            foreach (var du in duList)
            {
                var ipAddress = du.Parameters.FirstOrDefault(p => p.Key == "IP_ADDRESS" && p.Value != null)?.Value?.ToString();

                if (ipAddress != null)
                {
                    detectionunitsCache.AddOrUpdate(ipAddress, du);
                }
            }

            var detectors = statusMap.Asset.GetAll(AssetType.Detector).ToList();
            foreach (var du in detectionunitsCache.Values)
            {
                // A detector joins a unit's list when any parameter whose key lowercases to
                // detectionunitid has a value whose string form equals the unit's Id, so unit Id
                // 12 matches an int 12 or the string "12".
                detectorsCache[du.Id] = new List<Asset>(
                    detectors.ToList().Where(x => x.Parameters.Any(d =>
                        d.Key.ToLower() == "detectionunitid"
                        && d.Value != null
                        && d.Value.ToString() == du.Id.ToString())));
            }
            
            Logger.Info($"Total DetectionUnit loaded: {detectionunitsCache.Count}; " +
                $"Total Detectors loaded: {detectorsCache.ToList().Select(p => p.Value.Count()).Sum()}");
        }
    }
}
