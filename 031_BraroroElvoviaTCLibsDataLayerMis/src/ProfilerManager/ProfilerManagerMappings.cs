/*
 * Registers the profiler-manager mappings between DataRows, storage DTOs and profile models. Arc
 * and path row DTOs become lists of profile models through their converters. Profile models become
 * upsert DTOs through MassiveUpsertProfileMisticDtoConverter, which fills only the columns of the
 * profile's sample type. Upsert DTOs map to DataRows and to themselves; ProfileProvider uses the
 * self-map to start each merged row.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public class ProfilerManagerMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, DayTypeDto>().MapFromDataRow<DataRow, DayTypeDto>();
            // DayTypeValue has no matching name in DayTypeDto, so it is mapped explicitly from
            // DayType.
            CreateMap<DayTypeDto, DayType>().ForMember(d => d.DayTypeValue, opt => opt.MapFrom(s => s.DayType));
            CreateMap<DataRow, ArcProfileMisticDto>().MapFromDataRow<DataRow, ArcProfileMisticDto>();
            CreateMap<ArcProfileMisticDto, IEnumerable<MeasurementProfileDataModel>>().ConvertUsing<MeasurementProfileDataModelConverterFromArc>();
            CreateMap<DataRow, PathProfileMisticDto>().MapFromDataRow<DataRow, PathProfileMisticDto>();
            CreateMap<PathProfileMisticDto, IEnumerable<MeasurementProfileDataModel>>().ConvertUsing<MeasurementProfileDataModelConverterFromPath>();

            CreateMap<MeasurementProfileDataModel, MassiveUpsertProfileMisticDto>().ConvertUsing<MassiveUpsertProfileMisticDtoConverter>();
            CreateMap<MassiveUpsertProfileMisticDto, DataRow>().MapToDataRow<MassiveUpsertProfileMisticDto, DataRow>();
            // Identity map used by ProfileProvider.AddOrUpdateMany to build a new row from the
            // first DTO of an asset and step-code group.
            CreateMap<MassiveUpsertProfileMisticDto, MassiveUpsertProfileMisticDto>();

            CreateMap<DataRow, ConsideredAssetDto>().MapFromDataRow<DataRow, ConsideredAssetDto>();
        }

    }

    public class MassiveUpsertProfileMisticDtoConverter : ITypeConverter<MeasurementProfileDataModel, MassiveUpsertProfileMisticDto>
    {
        public MassiveUpsertProfileMisticDto Convert(MeasurementProfileDataModel source, MassiveUpsertProfileMisticDto destination, ResolutionContext context)
        {
            // Columns shared by every sample type; id takes the asset guid and num_sample_eval the
            // sample count N.
            var dto = new MassiveUpsertProfileMisticDto
            {
                day_type = source.DayTypeInfo,
                date = source.ProfileCalculationTime,
                step_code = source.StepCode,
                id = source.AssetGuid,
                num_sample_eval = source.N,
            };

            // At most one of the four blocks matches. Any other sample type leaves flow, speed,
            // t_time and dens null, so such a DTO adds no measure when ProfileProvider merges
            // rows. OccupancyTime is written to the t_time columns.
            if (source.SampleType == SampleType.Flow)
            {
                dto.flow = source.Y;
                dto.flow_exponential_filter_a = source.ExponentialFilterParameters.Alpha;
                dto.flow_exponential_filter_b = source.ExponentialFilterParameters.Beta;
            }
            if (source.SampleType == SampleType.SpeedSimple)
            {
                dto.speed = source.Y;
                dto.speed_exponential_filter_a = source.ExponentialFilterParameters.Alpha;
                dto.speed_exponential_filter_b = source.ExponentialFilterParameters.Beta;
            }
            if (source.SampleType == SampleType.OccupancyTime)
            {
                dto.t_time = source.Y;
                dto.t_time_exponential_filter_a = source.ExponentialFilterParameters.Alpha;
                dto.t_time_exponential_filter_b = source.ExponentialFilterParameters.Beta;
            }
            if (source.SampleType == SampleType.Density)
            {
                dto.dens = source.Y;
                dto.dens_exponential_filter_a = source.ExponentialFilterParameters.Alpha;
                dto.dens_exponential_filter_b = source.ExponentialFilterParameters.Beta;
            }

            return dto;
        }
    }
}
