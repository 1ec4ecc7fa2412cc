/*
 * Gathers active polling requests from every IPollingProvider the manager returns, concatenating
 * them in provider order into a new list; a null manager is refused at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels.Polling;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Polling
{
    public class PollingAgent : IPollingAgent
    {
        private readonly IDataProviderManager providerManager;

        public PollingAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<PollingRequest> SelectActive()
        {
            return this.providerManager.GetProviders<IPollingProvider>().SelectMany(p => p.SelectActive()).ToList();
        }
    }
}
