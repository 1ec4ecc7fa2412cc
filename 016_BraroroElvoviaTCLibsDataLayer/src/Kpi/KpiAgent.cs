/*
 * Routes KPI reads and simulation writes to the KPI providers obtained from the provider manager
 * and combines their answers into one result. The insert and update methods return true only when
 * every provider returns true. A null provider manager is rejected at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataLayer.Kpi;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Kpi
{
    /// <summary>
    /// Implementation of TC Libs KpiAgent based on DataProviders
    /// </summary>
    public class KpiAgent : IKpiAgent
    {
        private readonly IDataProviderManager providerManager;

        public KpiAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public string SelectTypeByExternalId(string id)
        {
            // Min over strings returns the smallest non-null type in the current culture's
            // ordering, or null when no provider returns one.
            return providerManager.GetProviders<IKpiProvider>().Min(p => p.SelectTypeByExternalId(id));
        }

        public IEnumerable<OptimaKpi> Select(string[] guids)
        {
            // SingleOrDefault returns the only provider's result, null when none is registered,
            // and throws InvalidOperationException when there are two or more.
            return providerManager.GetProviders<IKpiProvider>().Select(p => p.Select(guids)).SingleOrDefault();
        }

        public bool InsertSimulationGroup(SimulationGroup group)
        {
            return providerManager.GetProviders<IKpiProvider>().Min(p => p.InsertSimulationGroup(group));
        }

        public bool InsertOrUpdateSimulation(Simulation simulation)
        {
            return providerManager.GetProviders<IKpiProvider>().Min(p => p.InsertOrUpdateSimulation(simulation));
        }
        
        public bool UpdateSimulation(Simulation simulation)
        {
            // Forwards to UpdateSimulationStatus on each provider. Min over the booleans throws
            // InvalidOperationException if no providers are registered.
            return providerManager.GetProviders<IKpiProvider>().Min(p => p.UpdateSimulationStatus(simulation));
        }

        public bool InsertMeasurement(KpiMeasurement measurement)
        {
            return providerManager.GetProviders<IKpiProvider>().Min(p => p.InsertMeasurement(measurement));
        }
    }
}
