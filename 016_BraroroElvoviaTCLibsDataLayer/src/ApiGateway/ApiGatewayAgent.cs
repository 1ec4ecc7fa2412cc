/*
 * Read-mostly facade over assets, alarms and diagnostics. Assets come from the status map, alarms
 * from the alarm agent, and diagnostic statuses from the diagnostic agent, and updates are passed
 * straight through. The object holds only the injected services, so its methods can be called in
 * any order.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ApiGateway
{
  public class ApiGatewayAgent : IApiGatewayAgent
  {
    private readonly Braroro.Elvovia.TC.Libs.StatusMap.IStatusMap statusMap;
    private readonly IAlarmAgent alarmAgent;
    private readonly IDataProviderManager providerManager;
    private readonly IDiagnosticAgent diagnosticAgent;

    public ApiGatewayAgent(Braroro.Elvovia.TC.Libs.StatusMap.IStatusMap statusMap, IAlarmAgent alarmAgent, IDataProviderManager providerManager,
                            IDiagnosticAgent diagnosticAgent)
    {
      // Dependencies are stored without null checks, so a missing one surfaces only when a method
      // uses it.
      this.statusMap = statusMap;
      this.alarmAgent = alarmAgent;
      this.providerManager = providerManager;
      this.diagnosticAgent = diagnosticAgent;
    }

    public IEnumerable<DataModels.Asset> GetAllDetectionUnit()
    {
      return statusMap.Asset.GetAll(AssetType.DetectionUnit);
    }

    public IEnumerable<Alarm> GetAlarms(Asset asset)
    {
        // The asset's uid with bounce period 0 is what the alarm providers receive.
        return alarmAgent.Select(asset.Type, asset.Uid, 0);
    }

    public Asset GetDetectionUnitById(string subsystem, string externalId)
    {
      var detList = statusMap.Asset.GetAll(AssetType.DetectionUnit)?.ToList();
      if (detList == null)
      {
        return null;
      }
      // A unit with no external id matches any external id within the subsystem, but an exact
      // match is preferred.
      var detUnit = detList.Find(x => x.SystemUid == subsystem && x.ExternalId == externalId)
                    ?? detList.Find(x => x.SystemUid == subsystem && (x.ExternalId != null ? x.ExternalId == externalId : true));

      return detUnit;
    }

    public IEnumerable<DiagnosticStatus> GetAllDiagnosticStatus(AssetType assetType)
    {
      return diagnosticAgent.Select(assetType);
    }

    public DiagnosticStatus GetDiagnosticStatus(Asset asset)
    {
      // Filters all statuses of the asset's type to those whose AssociatedAsset equals the asset's
      // Uid. The first match wins, and the result is null when none matches.
      return this.diagnosticAgent.Select(asset.Type).Where(x => x.AssociatedAsset == asset.Uid).FirstOrDefault();
    }

    public bool UpdateDiagnosticStatus(DiagnosticStatus diagnosticStatus, Asset asset)
    {
      return diagnosticAgent.Update(diagnosticStatus, asset);
    }

    public IEnumerable<Asset> GetAllVehicles()
    {
      var ret = statusMap.Asset.GetAll(AssetType.Vehicle);

      // The returned list is a snapshot of the vehicles present at call time.
      return ret.ToList();
    }

    public Asset GetVehicleById(string subsystem, string externalId)
    {
      var detList = statusMap.Asset.GetAll(AssetType.Vehicle)?.ToList();
      if (detList == null)
      {
        return null;
      }
      // Same two-pass lookup as for detection units. Example: with vehicles (S, null) and (S,
      // "7"), externalId "7" returns the second and "9" returns the first. The result is null when
      // neither pass matches.
      var detUnit = detList.Find(x => x.SystemUid == subsystem && x.ExternalId == externalId)
                    ?? detList.Find(x => x.SystemUid == subsystem && (x.ExternalId != null ? x.ExternalId == externalId : true));

      return detUnit;
    }

  }
}
