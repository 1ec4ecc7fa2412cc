/*
 * Declares the KPI operations callers use: reading KPI records for an array of GUID strings,
 * registering simulation groups and simulations, changing a simulation's status and recording
 * measured values, with each write reporting success as a bool.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Kpi
{
    public interface IOptimaKpiAgent
    {
        IEnumerable<DataModels.OptimaKpi> Select(string[] guid);
        bool InsertSimulationGroup(int simulationGroupId, string description, DateTime simulationStartTime);
        /// <summary>
        /// simulationGroupId is nullable, so a simulation can be inserted without any group.
        /// </summary>
        bool InsertSimulation(int simulationId, DataModels.SimulationStatus simulationStatus, string description, int? simulationGroupId, bool isBase);
        bool UpdateSimulationStatus(int simulationId, DataModels.SimulationStatus simulationStatus);
        bool InsertKPIMeasurement(string kpiExternalId, int simulationId, int kpiMeasurementId, DateTime simulationStartTime, double value);
    }
}
