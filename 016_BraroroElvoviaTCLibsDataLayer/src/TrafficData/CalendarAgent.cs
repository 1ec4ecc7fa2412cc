/*
 * Reads calendars through the single registered calendar provider, which the provider manager
 * supplies again on each call.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public class CalendarAgent : ICalendarAgent
    {
        private readonly IDataProviderManager providerManager;

        public CalendarAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// Returns that provider's sequence unchanged. The result is null when no provider is
        /// registered, and SingleOrDefault throws InvalidOperationException when two or more are.
        /// </summary>
        public IEnumerable<Calendar> Select()
        {
            return providerManager
                .GetProviders<ICalendarProvider>()
                .Select(p => p.Select())
                .SingleOrDefault();
        }
    }
}
