/*
 * Declares KPI data access: a type lookup by external id, a read of OptimaKpi records for an array
 * of GUID strings, and bool-returning writes for simulations, their status and measurements.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Kpi
{
    public interface IKpiProvider
    {
        string SelectTypeByExternalId(string id);

        IEnumerable<OptimaKpi> Select(string[] guid);

        bool InsertSimulationGroup(SimulationGroup group);

        bool InsertOrUpdateSimulation(Simulation simulation);

        bool UpdateSimulationStatus(Simulation simulation);

        bool InsertMeasurement(KpiMeasurement measurement);
    }
}
