/*
 * Asks every registered events-clear provider to clear events and merges the rows each reports,
 * each row pairing an event code with an updated or deleted action.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public class EventsClearAgent : IEventsClearAgent
    {
        private readonly IDataProviderManager providerManager;

        public EventsClearAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager;
        }

        /// <summary>
        /// SelectMany is deferred, so the providers' Clear calls run only when the caller
        /// enumerates the result, and again on each enumeration. With no providers the result is
        /// empty.
        /// </summary>
        public IEnumerable<EventsClearResultDataModel> Clear()
        {
            return providerManager.GetProviders<IEventsClearProvider>().SelectMany(x => x.Clear());
        }
    }

    public class EventsClearResultDataModel
    {
        public string EventCode { get; set; }
        public EventsClearAction Action { get; set; }

        public enum EventsClearAction
        {
            Updated,
            Deleted
        }
    }
}
