using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.WorkerService
{
    /// <summary>
    /// Holds the RTMS detection units and their detectors, read from the status map.
    /// </summary>
    public abstract class TaskBase : HostedServiceBase
    {
        /// <summary>
        /// Device type of the RTMS detection units in the status map.
        /// </summary>
        public const string DeviceType = "RTMS";

        private readonly IStatusMap statusMap;

        protected List<Asset> detectionunitsCache = new List<Asset>();

        /// <summary>
        /// Detectors of each unit, keyed by the unit ExternalId; every cached unit has an entry.
        /// </summary>
        protected Dictionary<string, List<Asset>> detectorsCache = new Dictionary<string, List<Asset>>();

        protected TaskBase(IStatusMap statusMap)
        {
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
        }

        /// <summary>
        /// Rebuilds both caches. A detector belongs to the unit named by the first "-"-separated
        /// segment of its ExternalId ("unit-lane").
        /// </summary>
        protected void GetAssetsFromCache()
        {
            detectionunitsCache.Clear();
            detectorsCache.Clear();

            detectionunitsCache.AddRange(statusMap.Asset.GetAll(new DeviceKey(AssetType.DetectionUnit, DeviceType)));

            var detectors = statusMap.Asset.GetAll(AssetType.TrafficDetector);
            foreach (var du in detectionunitsCache)
            {
                detectorsCache[du.ExternalId] = detectors.Where(d => d.ExternalId?.Split("-")[0] == du.ExternalId).ToList();
            }

            Logger.Info($"Total DetectionUnit loaded: {detectionunitsCache.Count}; Total Detectors loaded: {detectorsCache.Values.Sum(d => d.Count)}");
        }
    }
}
