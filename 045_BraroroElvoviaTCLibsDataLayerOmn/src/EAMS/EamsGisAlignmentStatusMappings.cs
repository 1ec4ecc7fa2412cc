/*
 * Registers maps in both directions between the alignment-status model and DTO and between that
 * DTO and DataRow. It registers the same four for the asset-incident model and DTO.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.EAMS;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    public class EamsGisAlignmentStatusMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<EamsGisAlignmentStatusModel, EamsGisAlignmentStatusDto>();
            CreateMap<EamsGisAlignmentStatusDto, EamsGisAlignmentStatusModel>();
            CreateMap<EamsGisAlignmentStatusDto, DataRow>().MapToDataRow();
            // The DataRow maps rely on the MapToDataRow and MapFromDataRow extensions; each
            // direction is registered separately so either side can be mapped to the other.
            CreateMap<DataRow, EamsGisAlignmentStatusDto>().MapFromDataRow();

            CreateMap<EamsGisAssetIncidentIdModel, EamsGisAssetIncidentIdDto>();
            CreateMap<EamsGisAssetIncidentIdDto, EamsGisAssetIncidentIdModel>();
            CreateMap<EamsGisAssetIncidentIdDto, DataRow>().MapToDataRow();
            CreateMap<DataRow, EamsGisAssetIncidentIdDto>().MapFromDataRow();
        }
    }
}
