/*
 * Data source contract matching IDiagnosticAgent member for member in names and parameters.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic
{
    public interface IDiagnosticProvider
    {
        IEnumerable<DiagnosticStatus> Select();

        /// <summary>
        /// Returns IEnumerable here, where IDiagnosticAgent's matching overload promises
        /// IReadOnlyList.
        /// </summary>
        IEnumerable<DiagnosticStatus> Select(AssetType assetType);

        IReadOnlyList<DiagnosticStatus> SelectTLCWithPlans();

        IEnumerable<DiagnosticStatus> Select(AssetType type, DateTime from, DateTime to);

        bool Insert(DiagnosticStatus status, Asset asset);

        bool Update(DiagnosticStatus status, Asset asset);

        bool InsertOrUpdate(DiagnosticStatus status, Asset asset);
    }
}
