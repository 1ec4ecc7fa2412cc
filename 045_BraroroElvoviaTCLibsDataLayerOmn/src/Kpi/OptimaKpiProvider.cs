/*
 * Turns plain KPI and simulation arguments into DTOs and hands each DTO to its own injected
 * command, returning that command's bool result. Reading goes the other way: the select command
 * gets optional GUIDs, runs, and each row is mapped to the OptimaKpi model. Beyond its injected
 * dependencies, the provider keeps no state between calls.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Kpi;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi;

using System;
using System.Collections.Generic;
using System.Linq;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels;

public class OptimaKpiProvider : IOptimaKpiProvider
{
    private readonly IOptimaKpiSelect kpiQuery;
    private readonly ISimulationGroupInsert simulationGroupInsert;
    private readonly ISimulationInsert simulationInsert;
    private readonly IUpdateSimulationStatus updateSimulationStatus;
    private readonly IOptimaKpiMeasurementInsert optimaKpiMeasurementInsert;
    private readonly IMapperResolver mapper;
    /// <summary>
    /// Each dependency is required. A null one throws ArgumentNullException with its name, so the
    /// failure shows at construction and not at first use.
    /// </summary>
    public OptimaKpiProvider(
        IOptimaKpiSelect kpiQuery,
        ISimulationGroupInsert simulationGroupInsert,
        ISimulationInsert simulationInsert,
        IUpdateSimulationStatus updateSimulationStatus,
        IOptimaKpiMeasurementInsert optimaKpiMeasurementInsert,
        IMapperResolver mapper
    )
    {
        this.kpiQuery = kpiQuery ?? throw new ArgumentNullException(nameof(kpiQuery));
        this.simulationGroupInsert =
            simulationGroupInsert
            ?? throw new ArgumentNullException(nameof(simulationGroupInsert));
        this.simulationInsert =
            simulationInsert ?? throw new ArgumentNullException(nameof(simulationInsert));
        this.updateSimulationStatus =
            updateSimulationStatus
            ?? throw new ArgumentNullException(nameof(updateSimulationStatus));
        this.optimaKpiMeasurementInsert =
            optimaKpiMeasurementInsert
            ?? throw new ArgumentNullException(nameof(optimaKpiMeasurementInsert));

        this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
    }

    /// <summary>
    /// simulationStartTime is stored as the measurement's MeasureTime. The result is whatever the
    /// insert command's Execute returns.
    /// </summary>
    public bool InsertKPIMeasurement(
        string kpiExternalId,
        int simulationId,
        int kpiMeasurementId,
        DateTime simulationStartTime,
        double value
    )
    {
        return (
            optimaKpiMeasurementInsert.Execute(
                new OptimaKpiMeasurementDto
                {
                    SimulationID = simulationId,
                    KpiExternalId = kpiExternalId,
                    KpiMeasurementId = kpiMeasurementId,
                    MeasureTime = simulationStartTime,
                    Value = value
                }
            )
        );
    }

    /// <summary>
    /// simulationId goes into ExternalId. A null simulationGroupId leaves GroupId null.
    /// </summary>
    public bool InsertSimulation(
        int simulationId,
        SimulationStatus simulationStatus,
        string description,
        int? simulationGroupId,
        bool isBase
    )
    {
        return (
            simulationInsert.Execute(
                new SimulationDto
                {
                    Description = description,
                    IsBase = isBase,
                    GroupId = simulationGroupId,
                    Status = simulationStatus,
                    ExternalId = simulationId
                }
            )
        );
    }

    /// <summary>
    /// The group id is sent as GroupID, together with the start time and description.
    /// </summary>
    public bool InsertSimulationGroup(
        int simulationGroupId,
        string description,
        DateTime simulationStartTime
    )
    {
        return (
            simulationGroupInsert.Execute(
                new SimulationGroupDto
                {
                    Description = description,
                    StartTime = simulationStartTime,
                    GroupID = simulationGroupId
                }
            )
        );
    }

    /// <summary>
    /// With OptimaKpiSelect, null guids leaves Guids null, and every KPI that has an external id
    /// comes back. The mapping to OptimaKpi is deferred and runs only when the result is
    /// enumerated.
    /// </summary>
    public IEnumerable<OptimaKpi> Select(string[]? guids)
    {
        return kpiQuery
            .Execute(q =>
            {
                ((IOptimaKpiSelect)q).Guids = guids;
            })
            .Select(x => mapper.Map<OptimaKpi>(x));
    }

    /// <summary>
    /// Only Status and ExternalId are filled. The other SimulationDto fields keep their default
    /// values.
    /// </summary>
    public bool UpdateSimulationStatus(int simulationId, SimulationStatus simulationStatus)
    {
        return (
            updateSimulationStatus.Execute(
                new SimulationDto { Status = simulationStatus, ExternalId = simulationId }
            )
        );
    }
}
