/*
 * Declares the same operations as the agent interface, for data providers to implement; the agent
 * passes each call on to every registered provider of this type and combines their answers into
 * one result.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Kpi
{
    public interface IOptimaKpiProvider
    {
        IEnumerable<DataModels.OptimaKpi> Select(string[] guid);
        bool InsertSimulationGroup(int simulationGroupId, string description, DateTime simulationStartTime);
        bool InsertSimulation(int simulationId, DataModels.SimulationStatus simulationStatus, string description, int? simulationGroupId, bool isBase);
        bool UpdateSimulationStatus(int simulationId, DataModels.SimulationStatus simulationStatus);

        bool InsertKPIMeasurement(string kpiExternalId, int simulationId, int kpiMeasurementId, DateTime simulationStartTime, double value);
    }
}
