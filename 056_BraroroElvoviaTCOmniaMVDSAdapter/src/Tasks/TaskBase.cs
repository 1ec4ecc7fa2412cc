/*
 * Base class for the timer tasks: it keeps the status map and two device caches that GetDevices
 * rebuilds from the status map's assets. The detection-unit cache holds DetectionUnit assets under
 * the vendor device key. The detector cache maps each unit's Id to the meters that point at that
 * unit and are marked as traffic detectors. Derived tasks read both caches on each timer tick.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Tasks
{
  public abstract class TaskBase : HostedServiceBase
  {
    private readonly IStatusMap statusMap;

    protected List<Asset> detectionunitsCache = new List<Asset>();
    /// <summary>
    /// Keyed by detection unit Id. GetDevices adds an entry for each cached unit, even an empty
    /// one, so a lookup with a cached unit's Id always finds a list.
    /// </summary>
    protected Dictionary<int, List<Asset>> detectorsCache = new Dictionary<int, List<Asset>>();

    public TaskBase(IStatusMap statusMap)
    {
      this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
    }

    /// <summary>
    /// Both caches are cleared first, so a rebuild drops devices that are gone. For a unit with Id
    /// 7, a meter belongs to it when its "detectionunitid" parameter (key compared in lower case)
    /// has a value whose string is "7". Its "progressid" value, cast to int, must also equal the
    /// traffic-detector value. A progressid value that is not a boxed int throws.
    /// </summary>
    protected void GetDevices()
    {
      detectionunitsCache.Clear();
      detectorsCache.Clear();

      detectionunitsCache.AddRange(statusMap.Asset.GetAll(new DeviceKey(AssetType.DetectionUnit, "SensysNetworks")));

      var meters = statusMap.Asset.GetAll(AssetType.Meter).ToList();

      foreach(var accessPoint in detectionunitsCache)
      {
        detectorsCache[accessPoint.Id] = new List<Asset>(meters.Where(x => x.Parameters.Any(a => a.Key.ToLower() == "detectionunitid"
        && a.Value != null && a.Value.ToString() == accessPoint.Id.ToString()) && x.Parameters.Any(i => i.Key.ToLower() == "progressid" && i.Value != null && (int)i.Value == (int)AssetParameterProcessIdValue.ParamProgressIdTrafficDetector)).ToList());
      }
    }
  }
}
