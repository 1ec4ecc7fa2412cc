/*
 * Lists detection units and vehicles, finds one by subsystem plus external id, and reads an
 * asset's alarms and diagnostic status; UpdateDiagnosticStatus is the only write and returns a
 * success flag.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ApiGateway
{
    public interface IApiGatewayAgent
    {
        IEnumerable<Asset> GetAllDetectionUnit();
        IEnumerable<Asset> GetAllVehicles();
        Asset GetVehicleById(string subsystem, string externalId);
        Asset GetDetectionUnitById(string subsystem, string externalId);
        IEnumerable<Alarm> GetAlarms(Asset asset);
        IEnumerable<DiagnosticStatus> GetAllDiagnosticStatus(AssetType assetType);
        DiagnosticStatus GetDiagnosticStatus(Asset asset);
        bool UpdateDiagnosticStatus(DiagnosticStatus diagnosticStatus, Asset asset);
    }
}
