/*
 * Defines two maps: DataRow to TranslationDto for query results, and TranslationDto to Translation
 * for callers.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Translator
{
    using System.Data;
    using AutoMapper;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

    public class TranslatorMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            this.CreateMap<DataRow, TranslationDto>()
               .MapFromDataRow(true);

            // The key combines ClassName and ResourceName through CreateKey. A row with a null
            // CultureName gets the culture "en", while any non-null name is kept as is.
            this.CreateMap<TranslationDto, Translation>()
                .ForMember(dest => dest.Key, opt => opt.MapFrom(src => StringExtensions.CreateKey(src.ClassName, src.ResourceName)))
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.ResourceValue))
                .ForMember(dest => dest.Culture, opt => opt.MapFrom(src => src.CultureName ?? "en"));
        }
    }
}
