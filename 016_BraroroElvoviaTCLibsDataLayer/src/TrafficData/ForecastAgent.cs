/*
 * Reads forecasts for a given step code from the single registered forecast provider, passing the
 * code through unchanged.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public class ForecastAgent : IForecastAgent
    {
        private readonly IDataProviderManager providerManager;

        public ForecastAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// Only one provider's sequence can be returned as it is. The result is null with no
        /// provider, and InvalidOperationException is thrown with more than one.
        /// </summary>
        public IEnumerable<Forecast> Select(int stepCodeLive)
        {
            return providerManager
                .GetProviders<IForecastProvider>()
                .Select(p => p.Select(stepCodeLive))
                .SingleOrDefault();
        }
    }
}
