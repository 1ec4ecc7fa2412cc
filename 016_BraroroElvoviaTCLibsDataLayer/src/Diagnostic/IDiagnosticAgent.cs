/*
 * Diagnostic status access: Select all, by asset type, or by type within a from-to range, plus
 * SelectTLCWithPlans; Insert, Update and InsertOrUpdate store a status for an asset and return
 * bool.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic
{
    public interface IDiagnosticAgent
    {
       IEnumerable<DiagnosticStatus> Select();

       IReadOnlyList<DiagnosticStatus> Select(AssetType assetType);

        IReadOnlyList<DiagnosticStatus> SelectTLCWithPlans();

        IEnumerable<DiagnosticStatus> Select(AssetType assetType, DateTime from, DateTime to);

        bool Insert(DiagnosticStatus status, Asset asset);

        bool Update(DiagnosticStatus status, Asset asset);

        bool InsertOrUpdate(DiagnosticStatus status, Asset asset);
    }
}
