/*
 * Exposes KPI reads and simulation and measurement writes over six injected query and command
 * objects. Write methods map the domain model to its DTO through the mapper and return the
 * command's boolean result. Read methods configure the query in the Execute callback and then
 * project its rows. InsertOrUpdateSimulation and UpdateSimulationStatus map a Simulation to the
 * same SimulationDto but differ in their SQL: the first upserts the row, the second only changes
 * the status of an existing one.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Kpi;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Kpi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class KpiProvider : IKpiProvider {
        private readonly IKpiSelect kpiQuery;
        private readonly IKpiTypeSelect kpiTypeSelect;
        private readonly ISimulationGroupInsert simulationGroupInsert;
        private readonly ISimulationInsert simulationInsert;
        private readonly IUpdateSimulationStatus updateSimulationStatus;
        private readonly IKpiMeasurementInsert kpiMeasurementInsert;
        private readonly IMapperResolver mapper;

        public KpiProvider(IKpiSelect kpiQuery, ISimulationGroupInsert simulationGroupInsert,
            ISimulationInsert simulationInsert, IUpdateSimulationStatus updateSimulationStatus,
            IKpiMeasurementInsert kpiMeasurementInsert, IKpiTypeSelect kpiTypeSelect, 
            IMapperResolver mapper) {

            // Every dependency is required, so a null one fails construction at once rather than
            // at first use.
            this.kpiQuery = kpiQuery ?? throw new ArgumentNullException(nameof(kpiQuery));
            this.simulationGroupInsert = simulationGroupInsert ?? 
                throw new ArgumentNullException(nameof(simulationGroupInsert));
            this.simulationInsert = simulationInsert ?? 
                throw new ArgumentNullException(nameof(simulationInsert));
            this.updateSimulationStatus = updateSimulationStatus ?? 
                throw new ArgumentNullException(nameof(updateSimulationStatus));
            this.kpiMeasurementInsert = kpiMeasurementInsert ??
                throw new ArgumentNullException(nameof(kpiMeasurementInsert));
            this.kpiTypeSelect = kpiTypeSelect ?? 
                throw new ArgumentNullException(nameof(kpiTypeSelect));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <summary>
        /// Returns the command's result; the SQL writes nothing when the measurement's KPI external
        /// id is unknown.
        /// </summary>
        public bool InsertMeasurement(KpiMeasurement measurement) {
            var dto = mapper.Map<KpiMeasurementDto>(measurement);

            return kpiMeasurementInsert.Execute(dto);
        }

        public string SelectTypeByExternalId(string id) {
            // The callback sets ExternalId on the query before it runs. The first type name is
            // returned, or null when no KPI matches.
            return kpiTypeSelect.Execute(q => ((IKpiTypeSelect)q).ExternalId = id).Select(x => x.Name).FirstOrDefault();
        }

        public IEnumerable<OptimaKpi> Select(string[] guids) {
            // A null guids array reads every KPI that has an external id. The projection is
            // deferred, so mapping runs as the result is enumerated.
            return kpiQuery.Execute(q => {
                ((IKpiSelect)q).Guids = guids;
            }).Select(x => mapper.Map<OptimaKpi>(x));
        }

        public bool InsertSimulationGroup(SimulationGroup group) {
            var dto = mapper.Map<SimulationGroupDto>(group);
            
            return simulationGroupInsert.Execute(dto);

        }

        public bool InsertOrUpdateSimulation(Simulation simulation) {
            var dto = mapper.Map<SimulationDto>(simulation);

            return simulationInsert.Execute(dto);
        }

        public bool UpdateSimulationStatus(Simulation simulation) {
            var dto = mapper.Map<SimulationDto>(simulation);

            return updateSimulationStatus.Execute(dto);
        }
    }
}
