/*
 * Registers AutoMapper maps for plausibility data. DataRow maps to PlausabilityDataDto for query
 * results, and two-way maps link the dtos with the PlausabilityData and PlausabilityCheckStatus
 * models used by PlausabilityProvider.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    public class PlausabilityMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, PlausabilityDataDto>().MapFromDataRow();
            CreateMap<PlausabilityDataDto, PlausabilityData>();
            CreateMap<PlausabilityData, PlausabilityDataDto>();
            CreateMap<PlausabilityCheckStatusDto, DataModels.Plausability.PlausabilityCheckStatus>();
            CreateMap<DataModels.Plausability.PlausabilityCheckStatus, PlausabilityCheckStatusDto>();
        }
    }
}
