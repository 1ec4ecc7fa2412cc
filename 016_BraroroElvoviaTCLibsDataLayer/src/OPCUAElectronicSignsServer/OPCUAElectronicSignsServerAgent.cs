/*
 * Collects electronic sign module records from every registered OPC UA electronic signs provider
 * into one list. The agent keeps only the provider manager, and each call asks it for the current
 * providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.OPCUAElectronicSignsServer;

namespace Braroro.Elvovia.TC.Libs.DataLayer.OPCUAElectronicSignsServer
{
    public class OPCUAElectronicSignsServerAgent : Braroro.Elvovia.TC.Libs.DataLayer.OPCUAElectronicSignsServerAgent.IOPCUAElectronicSignsServerAgent
    {
        private readonly IDataProviderManager providerManager;

        public OPCUAElectronicSignsServerAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<ElectronicSignMudules> SelectElectronicSignMudules()
        {
            // ToList calls every provider now, not when the caller enumerates, and concatenates
            // their modules in provider order.
            return providerManager.GetProviders<IOPCUAElectronicSignsServerProvider>().SelectMany(p => p.SelectElectronicSignMudules()).ToList();
        }
    }
}
