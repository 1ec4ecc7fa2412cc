/*
 * Registers the AutoMapper maps that move diagnostic status data between the DiagnosticStatus
 * model, its two DTOs and DataRow. With these maps, query rows can be read into DTOs, and DTOs can
 * be turned back into rows or models.
 */
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Data;
using AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
    /// <summary>
    /// DiagnosticStatus mappings.
    /// </summary>
    public class DiagnosticMappings : MapperConfigBase
    {
        /// <inheritdoc />
        protected override void OnRegisterMappings()
        {
            // Asset fields are left unmapped, and both timestamps pass through ToLocalTime, so the
            // DTO carries local times.
            CreateMap<DiagnosticStatus, DiagnosticStatusDto>()
                .ForMember(dest => dest.AssociatedAsset, opt => opt.Ignore())
                .ForMember(dest => dest.AssetId, opt => opt.Ignore())
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToLocalTime()))
                .ForMember(dest => dest.LastUpdateTime, opt => opt.MapFrom(src => src.LastUpdateTime.ToLocalTime()))
                .ForMember(dest => dest.Status, opt => opt.MapFrom(src => src.Status) );


            CreateMap<DiagnosticStatus, DiagnosticStatusMergeDto>()
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToLocalTime()));


            CreateMap<DataRow, DiagnosticStatusDto>().MapFromDataRow(true);
            CreateMap<DiagnosticStatusDto, DataRow>().MapToDataRow();
            CreateMap<DiagnosticStatusMergeDto, DataRow>().MapToDataRow();

            // Parameters is ignored, so a model built from a DTO keeps its default Parameters
            // value.
            CreateMap<DiagnosticStatusDto, DiagnosticStatus>()
                .ForMember(dest => dest.Parameters, opt => opt.Ignore());
        }

    }
}
