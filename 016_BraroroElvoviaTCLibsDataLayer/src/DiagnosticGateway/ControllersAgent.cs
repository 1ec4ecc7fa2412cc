/*
 * Queries controller diagnostic tables from every IControllersProvider and merges the returned
 * DataTables into one through the Union extension.
 */
using System;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public class ControllersAgent : IControllersAgent
    {

        private readonly IDataProviderManager providerManager;

        public ControllersAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// from and to are nullable and go to the providers as they are, so each provider decides
        /// how a missing bound is read.
        /// </summary>
        public System.Data.DataTable Select(int id, DateTime? from, DateTime? to)
        {
            return this.providerManager.GetProviders<IControllersProvider>().Select(p => p.Select(id, from, to)).ToArray().Union();
        }

        /// <summary>
        /// Each provider receives the origin table together with id.
        /// </summary>
        public DataTable Select(int id, DataTable origin)
        {
            return this.providerManager.GetProviders<IControllersProvider>().Select(p => p.Select(id, origin)).ToArray().Union();
        }
    }
}
