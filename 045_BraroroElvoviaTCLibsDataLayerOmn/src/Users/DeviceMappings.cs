/*
 * Configures AutoMapper maps from DataRow to two device area request models, so rows from queries
 * with different column sets can share one mapping. Each member checks that its column exists
 * before reading it, because indexing a DataRow by a missing column name throws. An absent column
 * therefore yields null.
 */
using System;
using Braroro.Elvovia.TC.Libs.DataModels.Device;
using Braroro.Elvovia.TC.Libs.DataModels.Users;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
	public class DeviceMappings : Libs.Mapping.AutoMapper.MapperConfigBase
	{
        protected override void OnRegisterMappings()
        {
            // In this map the int members also test for DBNull, so a SQL NULL becomes null. The
            // unbox casts need the column to hold exactly an int or a DateTime; a boxed bigint,
            // for example, throws InvalidCastException.
            CreateMap<DataRow, DeviceAreaRequest>()
                .ForMember(dest => dest.RequestTimestamp, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("RequestTimestamp") ? (DateTime?)src["RequestTimestamp"] : null))
                .ForMember(dest => dest.ExpirationTime, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("ExpirationTime") ? (DateTime?)src["ExpirationTime"] : null))
                .ForMember(dest => dest.RequestId, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("RequestId") && src["RequestId"] != DBNull.Value ? (int?)src["RequestId"] : null))
                .ForMember(dest => dest.RequestingUserId, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("RequestingUserId") && src["RequestingUserId"] != DBNull.Value ? (int?)src["RequestingUserId"] : null))
                .ForMember(dest => dest.RequestStatusId, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("RequestStatusId") && src["RequestStatusId"] != DBNull.Value ? (int?)src["RequestStatusId"] : null))
                .ForMember(dest => dest.TargetDeviceId, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("TargetDeviceId") && src["TargetDeviceId"] != DBNull.Value ? (int?)src["TargetDeviceId"] : null))
                .ForMember(dest => dest.TargetObjectTypeId, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("TargetObjectTypeId") && src["TargetObjectTypeId"] != DBNull.Value ? (int?)src["TargetObjectTypeId"] : null))
                .ForMember(dest => dest.TargetAreaId, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("TargetAreaId") && src["TargetAreaId"] != DBNull.Value ? (int?)src["TargetAreaId"] : null));
                
            // This map checks only that columns exist, and RequestStatusId is read without even
            // that check, so the column must be present. Its value is turned into text and parsed,
            // so a stored 2 becomes the TempRequestStatus member whose value is 2.
            CreateMap<DataRow, RequestTemporaryDeviceArea>()
                .ForMember(dest => dest.RequestId, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("RequestId") ? (int?)src["RequestId"] : null))
                .ForMember(dest => dest.RequestingUserId, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("RequestingUserId") ? (int?)src["RequestingUserId"] : null))
                .ForMember(dest => dest.ExpirationTime, opt => opt.MapFrom(src =>
                    src.Table.Columns.Contains("ExpirationTime") ? (DateTime?)src["ExpirationTime"] : null))
                .ForMember(dest => dest.RequestStatusId, opt => opt.MapFrom(src =>
                    (TempRequestStatus)Enum.Parse(typeof(TempRequestStatus), src["RequestStatusId"].ToString())));
        }
	}
}
