/*
 * Runs a gateway query, chosen by a data source and a query type, against every
 * IDiagnosticGatewayProvider and merges the resulting DataTables into one.
 */
using System;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public class DiagnosticGatewayAgent : IDiagnosticGatewayAgent
    {
        private readonly IDataProviderManager providerManager;

        public DiagnosticGatewayAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public System.Data.DataTable Select(string dataSource, QueryTypes queryType)
        {
            // ToArray makes every provider run before the Union extension merges their tables.
            var result = this.providerManager.GetProviders<IDiagnosticGatewayProvider>().Select(p => p.Select(dataSource, queryType)).ToArray();
            return result?.Union();
        }
   }
}
