/*
 * Loads event configuration and event-path configuration rows from every IEventPathProvider and
 * concatenates them in provider order; each call builds a fresh list, so no state is shared
 * between calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver
{
    public class EventPathAgent : IEventPathAgent
    {
        private readonly IDataProviderManager providerManager;

        public EventPathAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager;
        }

        public IReadOnlyList<EventConfigurationEntryDataModel> SelectEvtConfig()
        {
            // ToList runs all providers now, so enumerating the returned list again does not query
            // them again.
            var result = this.providerManager.GetProviders<IEventPathProvider>()
                    .SelectMany(p => p.SelectEvtConfig())
                    .ToList();

            return result;
        }

        public IReadOnlyList<EventPathConfigurationEntryDataModel> SelectEvtPathConfig()
        {
            var result = this.providerManager.GetProviders<IEventPathProvider>()
                    .SelectMany(p => p.SelectEvtPathConfig())
                    .ToList();

            return result;
        }
    }
}
