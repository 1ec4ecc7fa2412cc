/*
 * Registers AutoMapper maps that move diagnostic status data between the domain DiagnosticStatus
 * type, its DTOs and ADO.NET DataRow objects. Times become local when DiagnosticStatus maps to a
 * DTO and go back to UTC when a DTO maps to DiagnosticStatus. The two data-lake DTOs are filled
 * from rows and then turned into DiagnosticStatus, with a parameter list built from their ID
 * fields.
 */
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class DiagnosticMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            // The four ignored members are not filled from DiagnosticStatus and keep their default
            // values. A null Parameters list becomes an empty list, so readers of the DTO need not
            // test for null.
            CreateMap<DiagnosticStatus, DiagnosticStatusDto>()
                .ForMember(dest => dest.ParameterKey, opt => opt.Ignore())
                .ForMember(dest => dest.ParameterValue, opt => opt.Ignore())
                .ForMember(dest => dest.StatusInstanceID, opt => opt.Ignore())
                .ForMember(dest => dest.AssetId, opt => opt.Ignore())
                .ForMember(dest => dest.LastUpdateTime, opt => opt.MapFrom(src => src.LastUpdateTime.ToLocalTime()))
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToLocalTime()))
                .ForMember(dest => dest.Parameters, opt => opt.NullSubstitute(new List<Parameter>()));

            // Only StatusTime is mapped explicitly; the merge DTO's other members rely on
            // AutoMapper's name matching.
            CreateMap<DiagnosticStatus, DiagnosticStatusMergeDto>()
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToLocalTime()));

            // The three row-to-DTO maps share the same MapFromDataRow(true) setup.
            CreateMap<DataRow, DiagnosticStatusDto>().MapFromDataRow(true);

            CreateMap<DataRow, DataLakeDiagnosticControllerStatusDto>().MapFromDataRow(true);

            CreateMap<DataRow, DataLakeDiagnosticStatusDto>().MapFromDataRow(true);

            CreateMap<DiagnosticStatusMergeDto, DataRow>().MapToDataRow();

            // ToUniversalTime treats a DateTime whose Kind is Unspecified as local time, so DTO
            // times are read as local.
            CreateMap<DiagnosticStatusDto, DiagnosticStatus>()
                .ForMember(dest => dest.LastUpdateTime, opt => opt.MapFrom(src => src.LastUpdateTime.ToUniversalTime()))
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToUniversalTime()))
                .ForMember(dest => dest.Parameters, opt => opt.MapFrom(src => src.Parameters));

            CreateMap<DataLakeDiagnosticControllerStatusDto, DiagnosticStatus>()
                .ForMember(dest => dest.AssociatedAsset, opt => opt.MapFrom(src => src.GUID))   
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToUniversalTime()))
                .ForMember(dest => dest.Status, opt => opt.MapFrom(src => src.StatusID))
     
                 .AfterMap((src, dest) =>
                {
                    dest.Parameters = new List<Parameter> {
                        new Parameter(){Key = "STATUS", Value = src.StatusID }, 
                        new Parameter(){Key = "OPERATING_MODE", Value = src.OperatingModeID }, 
                        new Parameter(){Key = "CUSTOM_MODE", Value = src.CustomModeID }, 
                        new Parameter(){Key = "PLAN_TYPE", Value = src.PlanTypeID}, 
                        new Parameter(){Key = "PLAN", Value = src.PlanName }, 
                        new Parameter(){Key = "PLAN_PROGRESSID", Value = src.PlanID }};
                });

            CreateMap<DataLakeDiagnosticStatusDto, DiagnosticStatus>()
                .ForMember(dest => dest.AssociatedAsset, opt => opt.MapFrom(src => src.GUID))   
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToUniversalTime()))
                .ForMember(dest => dest.Status, opt => opt.MapFrom(src => src.StatusID))
                .AfterMap((src, dest) =>
                {
                    // Unlike the controller map, the list holds only the STATUS entry.
                    dest.Parameters = new List<Parameter> { new Parameter() { Key = "STATUS", Value = src.StatusID } };
                });
            
            CreateMap<ParameterDto, DataRow>().MapToDataRow();
        }
    }
}
