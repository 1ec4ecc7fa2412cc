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
            // provider still runs. With no providers registered, the result is
            // false.
            bool result = providerManager.GetProviders<IOperativeStatusProvider>().Select(x => x.Insert(assetType, operativeStatus)).DefaultIfEmpty(false).Min();
            return result;
        }
    }
}
