/*
 * Passes each KPI call to the IOptimaKpiProvider instances from the provider manager, fetching
 * them again on every call. Reads expect exactly one provider; writes run on all of them and
 * succeed only if every one succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Kpi
{
    public class OptimaKpiAgent : IOptimaKpiAgent
    {
        private readonly IDataProviderManager providerManager;

        public OptimaKpiAgent(IDataProviderManager providerManager)
        {
            // A null manager fails at construction rather than on the first call.
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<DataModels.OptimaKpi> Select(string[] guids)
        {
            // SingleOrDefault returns null with no provider and throws InvalidOperationException
            // when two or more are registered.
            return providerManager.GetProviders<IOptimaKpiProvider>().Select(p => p.Select(guids)).SingleOrDefault();
        }

        public bool InsertSimulationGroup(int simulationGroupId, string description, DateTime simulationStartTime)
        {
            // Min treats false as lower than true, so results true, true, false give false; every
            // provider is still called, and an empty provider list throws
            // InvalidOperationException.
            return providerManager.GetProviders<IOptimaKpiProvider>().Min(p => p.InsertSimulationGroup(simulationGroupId, description, simulationStartTime));
        }

        public bool InsertSimulation(int simulationId, DataModels.SimulationStatus simulationStatus, string description, int? simulationGroupId, bool isBase)
        {
            return providerManager.GetProviders<IOptimaKpiProvider>().Min(p => p.InsertSimulation(simulationId, simulationStatus, description, simulationGroupId, isBase));
        }

        public bool UpdateSimulationStatus(int simulationId, DataModels.SimulationStatus simulationStatus)
        {
            return providerManager.GetProviders<IOptimaKpiProvider>().Min(p => p.UpdateSimulationStatus(simulationId, simulationStatus));
        }

        public bool InsertKPIMeasurement(string kpiExternalId, int simulationId, int kpiMeasurementId, DateTime simulationStartTime, double value)
        {
            return providerManager.GetProviders<IOptimaKpiProvider>().Min(p => p.InsertKPIMeasurement(kpiExternalId, simulationId, kpiMeasurementId, simulationStartTime, value));
        }
    }
}
