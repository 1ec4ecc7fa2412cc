/*
 * Registers the two-step mapping a KPI row takes: DataRow to OptimaKpiDto, then OptimaKpiDto to
 * the OptimaKpi model that the provider returns.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users;

using System.Data;

using AutoMapper;

using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

public class OptimaKpiMappings : MapperConfigBase
{
    protected override void OnRegisterMappings()
    {
        CreateMap<DataRow, OptimaKpiDto>().MapFromDataRow();
        CreateMap<OptimaKpiDto, OptimaKpi>();
    }
}
