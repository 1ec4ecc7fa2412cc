using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.OperationStatus
{
    /// <summary>
    /// Passes operating-status records to every registered IOperativeStatusProvider.
    /// </summary>
    public class OperativeStatusAgent : IOperativeStatusAgent
    {
        private readonly IDataProviderManager providerManager;

        public OperativeStatusAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public bool Insert(AssetType assetType, DataModels.OperativeStatus operativeStatus)
        {
            // Min over bool returns false if any provider's Insert returns false, but every
            // provider still runs. With no providers registered, Min throws
            // InvalidOperationException.
            bool result = providerManager.GetProviders<IOperativeStatusProvider>().Min(x => x.Insert(assetType, operativeStatus));
            return result;
        }
    }
}
