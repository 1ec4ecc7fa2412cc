/*
 * Passes duplicate-event calls on to each IDuplicateEventsProvider the provider manager returns.
 * History writes and clears go to each provider in turn, and selections from all providers are
 * merged into one result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public class DuplicateEventsAgent : IDuplicateEventsAgent
    {
        private readonly IDataProviderManager providerManager;

        public DuplicateEventsAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager;
        }

        public void AddHistoryEntry(DuplicateEventsNotificationHistoryEntryDataModel newEntry)
        {
            // The same entry object is handed to every provider.
            foreach (var provider in providerManager.GetProviders<IDuplicateEventsProvider>())
            {
                provider.AddHistoryEntry(newEntry);
            }
        }

        public void ClearHistory()
        {
            foreach (var provider in providerManager.GetProviders<IDuplicateEventsProvider>())
            {
                provider.ClearHistory();
            }
        }

        public IEnumerable<DuplicateEventsDataModel> Select(Int32 maxDistanceMeters)
        {
            // Joins each provider's matches in provider order and copies them into a list, so all
            // providers are queried now rather than when the caller enumerates; with no providers
            // the list is empty.
            return providerManager.GetProviders<IDuplicateEventsProvider>().SelectMany(p => p.Select(maxDistanceMeters)).ToList();
        }
    }
}
