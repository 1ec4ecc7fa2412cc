/*
 * Merges alarm reads and writes across the IAlarmProvider instances that the provider manager
 * returns, and keeps no state beyond that manager. Each method asks the manager for the providers
 * again on every call. Queries concatenate each provider's results. Boolean updates combine the
 * per-provider outcomes. Single-alarm inserts and lookups take one provider's answer.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Alarms
{
  public class AlarmAgent : IAlarmAgent
  {
    private readonly IDataProviderManager providerManager;

    public AlarmAgent(IDataProviderManager providerManager)
    {
      // Fails at construction so that no later call needs a null check on the manager.
      this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
    }

    public IEnumerable<Alarm> Select(AssetType type, int alarmIstanceId)
    {
      // Every Select-style query has the same shape. A null provider list or a null merged result
      // gives null, not an empty sequence, and null elements are dropped from what is returned.
      var providers = this.providerManager.GetProviders<IAlarmProvider>();
      if (providers == null)
      {
        return null;
      }

      var ret = providers.SelectManySafe((IAlarmProvider x) => x.Select(type, alarmIstanceId));
      if (ret == null)
      {
        return null;
      }

      return ret.WhereNotNull();
    }

    public void Insert(AlarmCollection value)
    {
      // ToList is there so ForEach can run. Each provider receives the alarms of every item in the
      // collection, flattened and grouped by AssociatedAsset, with one group per asset.
      this.providerManager.GetProviders<IAlarmProvider>().ToList().ForEach(p =>
      {
        p.Insert(value.SelectMany(ac => ac.Alarms).GroupBy(x => x.AssociatedAsset));
      });
    }

    public Alarm InsertAlarmId(AssetType type, Alarm alarm)
    {
      // Select is lazy, so the providers are only called when SingleOrDefault enumerates. The
      // result is null if no provider returns an alarm, and SingleOrDefault throws if more than
      // one does.
      var ret = this.providerManager.GetProviders<IAlarmProvider>()
                     .Select(x => x.InsertAlarmId(type, alarm))
                     .WhereNotNull();

      return ret.SingleOrDefault();
    }

    public Alarm InsertAlarmInstances(AssetType type, Alarm alarm)
    {
      // Same rule as InsertAlarmId: at most one provider may return a non-null alarm.
      var ret = this.providerManager.GetProviders<IAlarmProvider>()
                      .Select(x => x.InsertAlarmInstances(type, alarm))
                      .WhereNotNull();
      return ret.SingleOrDefault();
    }

    public bool InsertParameter(AssetType type, Alarm alarm)
    {
      // Min over bools is false if any provider returns false, so the result is true only when
      // every provider succeeded. With no providers, Min throws InvalidOperationException.
      var ret = this.providerManager.GetProviders<IAlarmProvider>().Min(x => x.InsertParameter(type, alarm));
      return ret;
    }

    public IEnumerable<Alarm> Select(AssetType type, string guid, int bouncePeriod)
    {
      var providers = this.providerManager.GetProviders<IAlarmProvider>();
      if (providers == null)
      {
        return null;
      }

      var ret = providers.SelectManySafe(x => x.Select(type, guid, bouncePeriod));
      if (ret == null)
      {
        return null;
      }

      return ret.WhereNotNull();
    }

    public IEnumerable<Alarm> Select(AssetType type, string guid, string code)
    {
      var providers = this.providerManager.GetProviders<IAlarmProvider>();
      if (providers == null)
      {
        return null;
      }

      var ret = providers.SelectManySafe(x => x.Select(type, guid, code));
      if (ret == null)
      {
        return null;
      }

      // The assignment runs each time the returned sequence is enumerated. It overwrites
      // AssociatedAsset on the providers' own objects with the requested guid.
      return ret.WhereNotNull().Select(a => { a.AssociatedAsset = guid; return a; });
    }

    public IEnumerable<Alarm> Select(AssetType type, string Guid, string code, string description, DateTime endtime)
    {
      var providers = this.providerManager.GetProviders<IAlarmProvider>();
      if (providers == null)
      {
        return null;
      }

      var ret = providers.SelectManySafe(x => x.Select(type, Guid, code, description, endtime));
      if (ret == null)
      {
        return null;
      }

      return ret.WhereNotNull().Select(a => { a.AssociatedAsset = Guid; return a; });
    }

    public IEnumerable<Parameter> SelectParameter(AssetType type, int alarmInstanceId)
    {
      var providers = this.providerManager.GetProviders<IAlarmProvider>();
      if (providers == null)
      {
        return null;
      }

      var ret = providers.SelectManySafe(x => x.SelectParameter(type, alarmInstanceId));
      if (ret == null)
      {
        return null;
      }

      return ret.WhereNotNull();
    }

    public bool TryUpdateBlockedAlarm(AssetType type, Alarm alarm)
    {
      // Same Min rule as InsertParameter: true only if all providers report success.
      return this.providerManager.GetProviders<IAlarmProvider>().Min(x => x.TryUpdateBlockedAlarm(type, alarm));
    }

    public bool UpdateCount(AssetType type, Alarm alarm)
    {
      return this.providerManager.GetProviders<IAlarmProvider>().Min(x => x.UpdateCount(type, alarm));
    }

    public bool UpdateEndTime(AssetType type, Alarm alarm)
    {
      return this.providerManager.GetProviders<IAlarmProvider>().Min(x => x.UpdateEndTime(type, alarm));
    }

    public IEnumerable<Alarm> AlarmGetCreateServiceRequest(AssetType type, int alarmIstanceId)
    {
      var providers = this.providerManager.GetProviders<IAlarmProvider>();
      if (providers == null)
      {
        return null;
      }

      var ret = providers.SelectManySafe(x => x.AlarmGetCreateServiceRequest(type, alarmIstanceId));
      if (ret == null)
      {
        return null;
      }

      return ret.WhereNotNull();
    }

    public IEnumerable<Alarm> Select(AssetType type, DateTime endTime)
    {
      var providers = this.providerManager.GetProviders<IAlarmProvider>();
      if (providers == null)
      {
        return null;
      }

      var ret = providers.SelectManySafe(x => x.Select(type, endTime));
      if (ret == null)
      {
        return null;
      }

      return ret.WhereNotNull();
    }

    public IReadOnlyList<AlarmCodes> SelectSystemAlarmCodes(AssetType assetType)
    {
      var providers = this.providerManager.GetProviders<IAlarmProvider>();
      if (providers == null)
      {
        return null;
      }

      var codes = providers.SelectManySafe(p => p.SelectSystemAlarmCodes(assetType));
      if (codes == null)
      {
        return null;
      }

      var nonNullCodes = codes.WhereNotNull();
      if (nonNullCodes == null)
      {
        return null;
      }

      // ToList gives callers a fixed list instead of a lazy query over the providers.
      return nonNullCodes.ToList();
    }

    public int SelectVmsId(string guid)
    {
      // Providers are asked in order until one returns a positive id. First throws
      // InvalidOperationException when none does, so 0 or a negative id is never returned.
      var ret = this.providerManager.GetProviders<IAlarmProvider>().Select(x => x.SelectVmsId(guid)).First(x => x > 0);
      return ret;
    }

    public string SelectAlarmCodeSeverity(int alarmId, AssetType assetType)
    {
      // Providers after the first non-empty severity are not queried. The result is null when
      // every provider returns null or an empty string.
      return this.providerManager.GetProviders<IAlarmProvider>().Select(x => x.SelectAlarmCodeSeverity(alarmId, assetType)).FirstOrDefault(x => !string.IsNullOrEmpty(x));
    }
  }
}
