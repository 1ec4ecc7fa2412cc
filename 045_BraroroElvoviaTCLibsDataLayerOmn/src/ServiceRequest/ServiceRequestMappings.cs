/*
 * Registers AutoMapper maps for service requests. Model and DTO map both ways for the asset-fault
 * and CRMS shapes, and each DTO maps to and from DataRow. A separate set covers asset creation,
 * linking the model, the creation object, the creation DTO and data rows.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public class ServiceRequestMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<ServiceRequestModel, ServiceRequestAssetFaultDto>();
            CreateMap<ServiceRequestModelCRMS, ServiceRequestAssetFaultCRMSDto>();

            CreateMap<ServiceRequestAssetFaultDto, ServiceRequestModel>();
            CreateMap<ServiceRequestAssetFaultCRMSDto, ServiceRequestModelCRMS>();

            CreateMap<ServiceRequestAssetFaultDto, DataRow>().MapToDataRow();
            CreateMap<ServiceRequestAssetFaultCRMSDto, DataRow>().MapToDataRow();

            CreateMap<DataRow, ServiceRequestAssetFaultDto>().MapFromDataRow(true);
            CreateMap<DataRow, ServiceRequestAssetFaultCRMSDto>().MapFromDataRow(true);


            #region creation
            // Creation maps only one way from ServiceRequestModel, while the creation object and
            // its DTO map both ways.
            CreateMap<ServiceRequestModel, ServiceRequestAssetCreation>();

            CreateMap<DataRow, ServiceRequestAssetCreationDto>().MapFromDataRow();
            CreateMap<ServiceRequestAssetCreationDto, DataRow>().MapToDataRow();

            CreateMap<ServiceRequestAssetCreationDto, ServiceRequestAssetCreation>();
            CreateMap<ServiceRequestAssetCreation, ServiceRequestAssetCreationDto>();
            #endregion
        }
    }
}
