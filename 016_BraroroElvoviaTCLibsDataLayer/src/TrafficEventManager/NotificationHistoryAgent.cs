/*
 * Keeps notification history mirrored across every registered provider; each entry holds an event
 * code with its start, planned stop and last notification times. Writes and clears go to each
 * provider in turn, while reads concatenate all providers' entries into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public class NotificationHistoryAgent : INotificationHistoryAgent
    {
        private readonly IDataProviderManager providerManager;

        public NotificationHistoryAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager;
        }

        /// <summary>
        /// The same list instance goes to every provider, in the order the manager returns them.
        /// Nothing is done when no provider is registered.
        /// </summary>
        public void AddOrUpdateMany(IReadOnlyList<NotificationHistoryEntryDataModel> notificationHistoryEntries)
        {
            foreach (var provider in providerManager.GetProviders<INotificationHistoryProvider>())
            {
                provider.AddOrUpdateMany(notificationHistoryEntries);
            }
        }

        public void ClearHistory()
        {
            foreach (var provider in providerManager.GetProviders<INotificationHistoryProvider>())
            {
                provider.ClearHistory();
            }
        }

        /// <summary>
        /// The list is built eagerly, so provider reads happen here. An entry stored by two
        /// providers appears twice.
        /// </summary>
        public IReadOnlyList<NotificationHistoryEntryDataModel> SelectHistory()
        {
            return providerManager.GetProviders<INotificationHistoryProvider>()
                .SelectMany(p => p.SelectHistory())
                .ToList();
        }
    }

    public class NotificationHistoryEntryDataModel
    {
        public string EventCode { get; set; }
        public DateTime EventStartDate { get; set; }
        public DateTime? EventPlannedStopDate { get; set; }
        public DateTime? LastNotificationTime { get; set; }
    }
}
