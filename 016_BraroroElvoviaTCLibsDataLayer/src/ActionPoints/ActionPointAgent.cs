/*
 * Answers action point queries by asking the data provider manager for its IActionPointProvider
 * instances and passing each call through. Every method expects exactly one provider: with none,
 * SingleOrDefault yields null; with two or more, it throws InvalidOperationException.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ActionPoints
{
    public class ActionPointAgent: IActionPointAgent
        {
            private readonly IDataProviderManager providerManager;

            public ActionPointAgent(IDataProviderManager providerManager)
            {
                // Throws ArgumentNullException named "providerManager" at construction, so a
                // missing manager is caught before any query runs.
                this.providerManager = providerManager ?? throw new ArgumentNullException("providerManager"); ;
            }

            public IEnumerable<ActionPoint> SelectByActionSetId(int actionSetId)
            {
                return providerManager.GetProviders<IActionPointProvider>()
                    .Select(p => p.SelectByActionSetId(actionSetId)).SingleOrDefault();
            }

            public IEnumerable<ControllerPlan> GetControllerPlansByActionPointId(List<int> actionPointIds)
            {
                return providerManager.GetProviders<IActionPointProvider>()
                    .Select(p => p.GetControllerPlansByActionPointId(actionPointIds)).SingleOrDefault();
            }

        public IEnumerable<ActionPoint> SelectByType(string type, List<int> actionPointIds)
            {
                return providerManager.GetProviders<IActionPointProvider>()
                    .Select(p => p.SelectByType(type, actionPointIds)).SingleOrDefault();
            }
        }
}
