/*
 * Configures the AutoMapper maps for vehicle data. Database rows become VehicleDto, and VehicleDto
 * and the Vehicle model convert both ways with explicit member rules. VehicleUser and
 * VehicleUserDto map by matching names. Times are converted to UTC on the way to Vehicle and back
 * to local time on the way to the DTO.
 */
using System.Data;
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using Braroro.Elvovia.TC.Libs.DataModels.Vehicles;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
	public class VehiclesMappings : MapperConfigBase
	{
		protected override void OnRegisterMappings()
		{
		    CreateMap<DataRow, VehicleDto>().MapFromDataRow<DataRow, VehicleDto>();
			// Type and Status come from the ID columns. Times pass through ToUniversalTime, which
			// treats a value of Unspecified kind as local, so 10:00 in a UTC+2 zone becomes 08:00
			// UTC. Position is built only when both coordinates have values, otherwise it is null.
			CreateMap<VehicleDto, Vehicle>()
				.ForMember
				(
					m => m.VehicleID,
					opt => opt.MapFrom(src => src.VehicleID)
				)
				.ForMember
				(
					m => m.ExternalCode,
					opt => opt.MapFrom(src => src.ExternalCode)
				)
				.ForMember
				(
                    m => m.Type,
					opt => opt.MapFrom(src => src.VehicleTypeID)
				)
                .ForMember
                (
                    m => m.StatusTime,
                    opt => opt.MapFrom(src => src.StatusTime.ToUniversalTime())
                )
				.ForMember
				(
                    m => m.Status,
                    opt => opt.MapFrom(src => src.VehicleStatusID)
				)
				.ForMember
				(
					m => m.LastUpdateTime,
					opt => opt.MapFrom(src => src.LastUpdateTime.ToUniversalTime())
				)
				.ForMember
				(
                    m => m.Position,
					opt => opt.MapFrom
					(
						src => src.CurrentLongitude.HasValue && src.CurrentLatitude.HasValue
							? new GeographyPoint { Longitude = src.CurrentLongitude.Value, Latitude = src.CurrentLatitude.Value }
							: null
					)
				);

            // The reverse map turns times back to local time. When Position is null it writes 0 to
            // both coordinates instead of null, so a vehicle with no position is sent to the
            // update procedure as 0, 0.
            CreateMap<Vehicle, VehicleDto>()
                .ForMember
                (
                    m => m.VehicleID,
                    opt => opt.MapFrom(src => src.VehicleID)
                )
                .ForMember
                (
                    m => m.ExternalCode,
                    opt => opt.MapFrom(src => src.ExternalCode)
                )
                .ForMember
                (
                    m => m.VehicleTypeID,
                    opt => opt.MapFrom(src => src.Type)
                )
                .ForMember
                (
                    m => m.StatusTime,
                    opt => opt.MapFrom(src => src.StatusTime.ToLocalTime())
                )
                .ForMember
                (
                    m => m.VehicleStatusID,
                    opt => opt.MapFrom(src => src.Status)
                )
                .ForMember
                (
                    m => m.LastUpdateTime,
                    opt => opt.MapFrom(src => src.LastUpdateTime.ToLocalTime())
                )
                .ForMember
                (
                    m => m.CurrentLongitude,
                    opt => opt.MapFrom(src => src.Position != null ? src.Position.Longitude : default(double))
                )
                .ForMember
                (
                    m => m.CurrentLatitude,
                    opt => opt.MapFrom(src => src.Position != null ? src.Position.Latitude : default(double))
                );

            // These two maps have no member rules and rely on AutoMapper matching properties by
            // name.
            CreateMap<VehicleUser, VehicleUserDto>();
            CreateMap<VehicleUserDto, VehicleUser>();
        }
	}
}
