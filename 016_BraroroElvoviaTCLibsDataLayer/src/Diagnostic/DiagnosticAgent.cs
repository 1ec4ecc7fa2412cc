/*
 * Sends diagnostic status reads and writes to every IDiagnosticProvider the manager returns. Reads
 * concatenate the providers' results and return null when the manager gives no provider
 * collection. Writes go only to the providers returned for the status's associated asset, and they
 * report success only if each of those providers succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic
{
    public class DiagnosticAgent : IDiagnosticAgent
    {
        private readonly IDataProviderManager providerManager;

        public DiagnosticAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<DiagnosticStatus> Select()
        {
            var providers = providerManager.GetProviders<IDiagnosticProvider>();
            if (providers == null)
                return null;

            // ToList runs every provider inside this call, so a provider failure surfaces here and
            // not later when the caller enumerates the list.
            return providers.SelectMany(p => p.Select()).ToList();
        }

        public IReadOnlyList<DiagnosticStatus> Select(AssetType assetType)
        {
            var providers = providerManager.GetProviders<IDiagnosticProvider>();
            if (providers == null)
                return null;

            return providers.SelectMany(p => p.Select(assetType)).ToList();
        }

        public IReadOnlyList<DiagnosticStatus> SelectTLCWithPlans()
        {
            var providers = providerManager.GetProviders<IDiagnosticProvider>();
            if (providers == null)
                return null;

            return providers.SelectMany(p => p.SelectTLCWithPlans()).ToList();
        }

        public IEnumerable<DiagnosticStatus> Select(AssetType type, DateTime from, DateTime to)
        {
            var providers = providerManager.GetProviders<IDiagnosticProvider>();
            if (providers == null)
                return null;
            // Unlike the other reads, this result is not materialized: the providers are queried
            // each time the caller enumerates it.
            return providers.SelectMany(x => x.Select(type, from, to));
        }

        /// <summary>
        /// Min over bools is false as soon as any provider returns false, because false sorts
        /// before true, yet every provider is still called. An empty provider set makes Min throw,
        /// and a null status throws on AssociatedAsset.
        /// </summary>
        public bool Insert(DiagnosticStatus status, Asset asset)
        {
            return providerManager.GetProviders<IDiagnosticProvider>(status.AssociatedAsset)
                .Min(p => p.Insert(status, asset));
        }

        public bool Update(DiagnosticStatus status, Asset asset)
        {
            return providerManager.GetProviders<IDiagnosticProvider>(status.AssociatedAsset)
                .Min(p => p.Update(status, asset));
        }

        public bool InsertOrUpdate(DiagnosticStatus status, Asset asset)
        {
            return providerManager.GetProviders<IDiagnosticProvider>(status.AssociatedAsset)
                .Min(p => p.InsertOrUpdate(status, asset));
        }


    }
}
