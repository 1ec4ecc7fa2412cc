/*
 * Inserts work-order commands through every provider the manager returns for IWorkOrderProvider.
 */
using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.WorkOrder
{
    /// <summary>Implements IWorkOrderAgent</summary>
    public class WorkOrderAgent : IWorkOrderAgent
    {
        private readonly IDataProviderManager providerManager;

        public WorkOrderAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public bool Insert(Command command)
        {
            // Min over bool treats false as lower than true, so the result is true only when every
            // provider returned true. Every provider is still called.
            return providerManager.GetProviders<IWorkOrderProvider>().Min(x => x.Insert(command));
        }
    }
}
