/*
 * Registers the mappings between the VMS message, detail, font and font character decoder models,
 * their DTOs, and DataRow. Query results read as DataRow become DTOs, DTOs become models, and each
 * direction also runs in reverse. The VmsMessage-to-DTO map shifts the validity times to local
 * time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public partial class VmsMessageMappings : MapperConfigBase
    {
        private static readonly Dictionary<Type, IEnumerable<PropertyInfo>> TypeDtoProperties = new Dictionary<Type, IEnumerable<PropertyInfo>>();

        private void OnRegisterModelMappings()
        {
            CreateMap<VmsMessage, VmsMessageDto>();
            // ToLocalTime treats a value of Kind Utc or Unspecified as UTC and leaves a Local
            // value unchanged. For example, 10:00 UTC in a UTC+2 zone becomes 12:00.
            CreateMap<VmsMessage, VmsMessageDto>()
                .ForMember(dest => dest.ValidFrom, opt => opt.MapFrom(src => src.ValidFrom.ToLocalTime()))
                .ForMember(dest => dest.ValidTo, opt => opt.MapFrom(src => src.ValidTo.ToLocalTime()));

            CreateMap<VmsMessageDetail, VmsMessageDetailDto>();
            CreateMap<VmsMessageFont, VmsMessageFontDto>();
            CreateMap<VmsMessageFontCharDecoder, VmsMessageFontCharDecoderDto>();
            CreateMap<System.Data.DataRow, VmsMessageDto>().MapFromDataRow(true);
            CreateMap<System.Data.DataRow, VmsMessageDetailDto>().MapFromDataRow(true);
            CreateMap<System.Data.DataRow, VmsMessageFontDto>().MapFromDataRow(true);
            CreateMap<System.Data.DataRow, VmsMessageFontCharDecoderDto>().MapFromDataRow(true);
            CreateMap<System.Data.DataRow, MessageExpirationInfo>().MapFromDataRow(true);
            CreateMap<VmsMessageDto, System.Data.DataRow>().MapToDataRow();
            CreateMap<VmsMessageDetailDto, System.Data.DataRow>().MapToDataRow();
            CreateMap<VmsMessageFontDto, System.Data.DataRow>().MapToDataRow();
            CreateMap<VmsMessageFontCharDecoderDto, System.Data.DataRow>().MapToDataRow();
            // This reverse map copies ValidFrom and ValidTo unchanged, with no conversion back to
            // UTC.
            CreateMap<VmsMessageDto, VmsMessage>();
            CreateMap<VmsMessageDetailDto, VmsMessageDetail>();
            CreateMap<VmsMessageFontDto, VmsMessageFont>();
            CreateMap<VmsMessageFontCharDecoderDto, VmsMessageFontCharDecoder>();
        }
    }
}
