/*
 * Reads controller plans for a list of (plan progress id, controller id) pairs by handing the
 * whole list to the registered IControllerPlansProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ControllerPlans
{
    public class ControllerPlansAgent : IControllerPlansAgent
    {
        private readonly IDataProviderManager providerManager;

        public ControllerPlansAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<ControllerPlan> Select(List<Tuple<int, int>> planProgressIdAndControllerId)
        {
            // SingleOrDefault expects at most one provider: with none the result is null, and with
            // two or more it throws InvalidOperationException.
            return this.providerManager.GetProviders<IControllerPlansProvider>().Select(p => p.Select(planProgressIdAndControllerId)).SingleOrDefault();
        }
    }
}
