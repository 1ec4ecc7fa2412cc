/*
 * Sets up KPI mappings: KPI data models to their DTOs, data rows to KPI and KPI type DTOs, and
 * KpiDto to the OptimaKpi model.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public class KpiMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataModels.Kpi.KpiMeasurement, KpiMeasurementDto>();
            CreateMap<DataModels.Kpi.Simulation, SimulationDto>();
            CreateMap<DataModels.Kpi.SimulationGroup, SimulationGroupDto>();

            CreateMap<DataRow, KpiDto>()
                .MapFromDataRow();

            CreateMap<KpiDto, DataModels.OptimaKpi>();

            CreateMap<DataRow, KpiTypeDto>()
                .MapFromDataRow();
        }
    }
}
