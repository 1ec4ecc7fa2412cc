/*
 * Forwards plausibility writes and reads to every registered plausibility provider through the
 * provider manager. Each write reports true only when all providers return true, because Min over
 * bool picks false if any value is false.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Plausability
{
    public class PlausabilityAgent : IPlausabilityAgent
    {
        private readonly IDataProviderManager providerManager;

        public PlausabilityAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public bool SetPlausability(PlausabilityData plausability)
        {
            // Min still calls every provider after one returns false. With no providers, Min over
            // an empty bool sequence throws InvalidOperationException rather than returning a
            // value.
            return providerManager.GetProviders<IPlausabilityProvider>().Min(p => p.SetPlausability(plausability));
        }

        public bool ClosePlausability(PlausabilityData plausability)
        {
            return providerManager.GetProviders<IPlausabilityProvider>().Min(p => p.ClosePlausability(plausability));
        }

        public IEnumerable<PlausabilityData> GetOpenPlausability(string detectorIdList)
        {
            // ToList queries all providers at once, passing the detector id string to each
            // unchanged.
            return providerManager.GetProviders<IPlausabilityProvider>().SelectMany(p => p.GetOpenPlausability(detectorIdList)).ToList();
        }

        public bool SavePlausabilityStatus(PlausabilityCheckStatus plausabilityCheck)
        {
            return providerManager.GetProviders<IPlausabilityProvider>().Min(p => p.SavePlausabilityStatus(plausabilityCheck));
        }

        public bool SetPlausabilityGapAndConsecutiveZeros(string fake)
        {
            return providerManager.GetProviders<IPlausabilityProvider>().Min(p => p.SetPlausabilityGapAndConsecutiveZeros(fake));
        }
    }
}
