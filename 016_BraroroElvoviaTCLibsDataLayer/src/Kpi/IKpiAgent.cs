/*
 * KPI operations: resolve a type from an external id, select KPI data for an array of guids, and
 * store simulation groups, simulations and measurements, each write returning bool.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Kpi
{
    public interface IKpiAgent
    {
        string SelectTypeByExternalId(string id);
		IEnumerable<OptimaKpi> Select(string[] guid);
        
		bool InsertSimulationGroup(SimulationGroup group);

        bool InsertOrUpdateSimulation(Simulation simulation);

        bool UpdateSimulation(Simulation simulation);

		bool InsertMeasurement(KpiMeasurement measurement);
    }
}
