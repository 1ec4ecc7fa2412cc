/*
 * Looks up the supported commands for a guid by passing it to the registered
 * ISupportedCommandsProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels.Controller;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ControllerSupportedCommands
{
    public class SupportedCommandsAgent : ISupportedCommandsAgent
    {
        private readonly IDataProviderManager providerManager;

        public SupportedCommandsAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<SupportedCommand> Select(string guid)
        {
            // With no provider the result is null, and more than one provider makes
            // SingleOrDefault throw, so exactly one is expected.
            return this.providerManager.GetProviders<ISupportedCommandsProvider>().Select(p => p.Select(guid)).SingleOrDefault();
        }
    }
}
