/*
 * Reads and activates diversions by asking every IDiversionProvider from the manager; list reads
 * are concatenated in provider order and materialized with ToList.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Diversion;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Diversion
{
    public class DiversionAgent : IDiversionAgent
    {
        private readonly IDataProviderManager providerManager;

        public DiversionAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<DataModels.Diversion.Diversion> SelectActive()
        {
            return this.providerManager.GetProviders<IDiversionProvider>().SelectMany(p => p.SelectActive()).ToList();
        }

        public IEnumerable<DiversionPathArc> SelectAll()
        {
            return this.providerManager.GetProviders<IDiversionProvider>().SelectMany(p => p.SelectAll()).ToList();
        }

        public bool SetActive(DataModels.Diversion.Diversion dto)
        {
           // Min over the bool results returns true only when every provider reports success, e.g.
           // true and false give false; with no providers Min throws InvalidOperationException.
           return this.providerManager.GetProviders<IDiversionProvider>().Min(p => p.SetActive(dto));
        }
    }
}
