/*
 * Declares how query results become VMS DTOs. DataRow results map into the status, message,
 * detail, font and font decoder types. Self-maps let a DTO be copied onto another of the same type
 * with selected fields named explicitly. Registration ends by adding the domain model maps.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages;

/// <summary>
/// Queue mappings configuration and register new mappings
/// </summary>
public partial class VmsMessageMappings : MapperConfigBase
{
	/// <summary>
	/// Called when register mappings
	/// </summary>
	protected override void OnRegisterMappings()
	{
		// Catalogue
		this.CreateMap<DataRow, IVmsMessageStatus>().MapFromDataRow(true);
		// Queue to VmsMessage
		this.CreateMap<DataRow, VmsMessageDto>().MapFromDataRow(true);
		this.CreateMap<VmsMessageDto, VmsMessageDto>().ForMember(dest => dest.Message, map => map.MapFrom(src => src.Message));
		// QueueMessages to VmsMessage
		this.CreateMap<DataRow, VmsMessageDetailDto>().MapFromDataRow(true);
		// Each of these five calls names one string field of the detail DTO as an explicit member
		// of the detail-to-detail map. The fields are layout rows, layout XML, icon rows, symbol
		// rows and font dimension rows. The same source and destination pair is given once per
		// call.
		this.CreateMap<VmsMessageDetailDto, VmsMessageDetailDto>().ForMember(dest => dest.LayoutRows, map => map.MapFrom(src => src.LayoutRows));
		this.CreateMap<VmsMessageDetailDto, VmsMessageDetailDto>().ForMember(dest => dest.LayoutFileXml, map => map.MapFrom(src => src.LayoutFileXml));
		this.CreateMap<VmsMessageDetailDto, VmsMessageDetailDto>().ForMember(dest => dest.IconRows, map => map.MapFrom(src => src.IconRows));
		this.CreateMap<VmsMessageDetailDto, VmsMessageDetailDto>().ForMember(dest => dest.SymbolRows, map => map.MapFrom(src => src.SymbolRows));
		this.CreateMap<VmsMessageDetailDto, VmsMessageDetailDto>().ForMember(dest => dest.FontdimRows, map => map.MapFrom(src => src.FontdimRows));

		// VmsMessageFontDto
		this.CreateMap<DataRow, VmsMessageFontDto>().MapFromDataRow(true);

		// VmsMessageFontCharDecoderDto
		this.CreateMap<DataRow, VmsMessageFontCharDecoderDto>().MapFromDataRow(true);

		// Domain model <-> DTO maps (VmsMessageMappings.ModelMappings.cs)
		this.OnRegisterModelMappings();
	}
}
