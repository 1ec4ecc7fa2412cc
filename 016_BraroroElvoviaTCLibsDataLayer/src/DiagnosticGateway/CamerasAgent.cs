/*
 * Queries camera diagnostic tables from every ICamerasProvider and merges the per-provider
 * DataTables into one with the Union extension.
 */
using System;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public class CamerasAgent : ICamerasAgent
    {

        private readonly IDataProviderManager providerManager;

        public CamerasAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// Every filter argument, caller included, is passed unchanged to each provider, and
        /// ToArray runs all of them before their tables are merged.
        /// </summary>
        public System.Data.DataTable Select(int id, DateTime? from, DateTime? to, int userId, int areaId, string caller)
        {
            return this.providerManager.GetProviders<ICamerasProvider>().Select(p => p.Select(id, from, to, userId, areaId, caller)).ToArray().Union();
        }

        /// <summary>
        /// The overload that starts from an existing origin table fans out to the providers in the
        /// same way.
        /// </summary>
        public DataTable Select(int id, DataTable origin)
        {
            return this.providerManager.GetProviders<ICamerasProvider>().Select(p => p.Select(id, origin)).ToArray().Union();
        }
    }
}
