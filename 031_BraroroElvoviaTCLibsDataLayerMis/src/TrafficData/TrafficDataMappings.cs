/*
 * For each of the four traffic-data kinds, registers a map from a DataRow to its DTO and a second
 * map from that DTO to the public data model.
 */
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	public class TrafficDataMappings : MapperConfigBase
	{
		protected override void OnRegisterMappings()
		{
			this.CreateMap<System.Data.DataRow, CalendarDto>().MapFromDataRow();
			this.CreateMap<CalendarDto, DataModels.TrafficData.Calendar>();

			this.CreateMap<System.Data.DataRow, ProfileDto>().MapFromDataRow();
			this.CreateMap<ProfileDto, DataModels.TrafficData.Profile>();

			this.CreateMap<System.Data.DataRow, ForecastDto>().MapFromDataRow();
			this.CreateMap<ForecastDto, DataModels.TrafficData.Forecast>();

			// Only the network-state row map passes true to MapFromDataRow.
			this.CreateMap<System.Data.DataRow, NetworkStateDto>().MapFromDataRow(true);
			// LevelOfService joins the two strings with a pipe, so "A" and "B" give "A|B".
			// String.Join treats null as empty, so null and "B" give "|B".
			this.CreateMap<NetworkStateDto, DataModels.TrafficData.NetworkState>()
				.ForMember(dest => dest.LevelOfService,
					src => src.MapFrom(src => string.Join("|", new[] { src.EvDobDatex, src.EvPhrDatex })));
		}
	}
}
