/*
 * Registers AutoMapper maps that move alarm data between the Alarm model, several alarm DTOs,
 * DataRow query results and Parameter key/value pairs. Alarm-to-DTO maps come from one generic
 * builder that shifts times to local time and numbers the parameters after mapping. DTO-to-Alarm
 * maps shift times back to UTC and add extra parameters built from DTO fields. The AddParameter
 * overloads and AddServiceRequestParameters append those entries to the source DTO's own
 * AlarmParameters list, creating it when null, and return that list, so each mapping of the same
 * DTO object appends them again. GetCorrectName turns fixed keys into AlarmParameterType enum
 * names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmMappings : MapperConfigBase
    {
        /// <summary>
        /// On register mappings
        /// </summary>
        protected override void OnRegisterMappings()
        {
            // Renames Parameter's Key/Value pair to the DTO's ParameterName/ParameterValue; the
            // map further down does the reverse.
            CreateMap<Parameter, AlarmParameterDto>()
                .ForMember(m => m.ParameterName, opt => opt.MapFrom(src => src.Key))
                .ForMember(m => m.ParameterValue, opt => opt.MapFrom(src => src.Value));


            // Each DataRow source map calls the MapFromDataRow(true) extension, except the
            // Parameter map below.
            CreateMap<DataRow, AlarmAllIdDto>().MapFromDataRow(true);
            CreateMap<DataRow, AlarmParameterDto>().MapFromDataRow(true);
            CreateMap<DataRow, AlarmBlockDto>().MapFromDataRow(true);
            CreateMap<DataRow, AlarmDto>().MapFromDataRow(true);
            CreateMap<DataRow, AlarmGetCreateServiceRequestDto>().MapFromDataRow(true);
            // This is the only DataRow map without MapFromDataRow, so it relies on AutoMapper's
            // default member matching.
            CreateMap<DataRow, Parameter>();
            CreateMap<DataRow, AlarmCodes>().MapFromDataRow(true);

            CreateMap<DataRow, VmsIdDto>().MapFromDataRow(true);
            CreateMap<DataRow, AlarmSeverityDto>().MapFromDataRow(true);
            CreateMap<DataRow, DataLakeAlarmDto>().MapFromDataRow(true);

            // AlarmDto and AlarmBlockDto take the shared Alarm-to-DTO map unchanged.
            this.CreateDtoFromAlarmMap<AlarmDto>();
            this.CreateDtoFromAlarmMap<AlarmBlockDto>();
            // AlarmAllIdDto also gets AlarmId from Id, and TypeId and ObjId from the Alarm
            // extension methods GetObjTypeId and GetObjId.
            this.CreateDtoFromAlarmMap<AlarmAllIdDto>()
                .ForMember(m => m.AlarmId, opt => opt.MapFrom(src => src.Id))
                .ForMember(m => m.TypeId, opt => opt.MapFrom(src => src.GetObjTypeId()))
                .ForMember(m => m.ObjId, opt => opt.MapFrom(src => src.GetObjId()));

            // Inside the generic builder, src is typed only as IAlarmDto, so the IAlarmDto
            // overload of AddParameter fills Parameters.
            CreateAlarmFromADtoMap<AlarmDto>();

            CreateMap<AlarmParameterDto, Parameter>()
                .ForMember(m => m.Key, opt => opt.MapFrom(src => src.ParameterName))
                .ForMember(m => m.Value, opt => opt.MapFrom(src => src.ParameterValue));
            
            // These ForMember calls replace the builder's settings for Id and Parameters. Because
            // src is typed AlarmAllIdDto here, the compiler picks the AddParameter overload that
            // also writes TypeId and ObjId.
            CreateAlarmFromADtoMap<AlarmAllIdDto>()
                .ForMember(m => m.Id, opt => opt.MapFrom(src => src.AlarmId))
                .ForMember(m => m.Parameters, opt => opt.MapFrom(src => AddParameter(src)));
            // Unlike the generic builder, this map and the DataLakeAlarmDto map below pass
            // AlarmTime and AlarmEndTime through without calling ToUniversalTime.
            CreateMap<AlarmGetCreateServiceRequestDto, Alarm>()
                .ForMember(m => m.Code, opt => opt.MapFrom(src => src.AlarmCode))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => src.AlarmDescription))
                .ForMember(m => m.StartTime, opt => opt.MapFrom(src => src.AlarmTime))
                .ForMember(m => m.EndTime, opt => opt.MapFrom(src => src.AlarmEndTime))
                .ForMember(m => m.Parameters, opt => opt.MapFrom(src => AddServiceRequestParameters(src)));

            // Mapping for Alarm from DataLakeAlarmDto
            CreateMap<DataLakeAlarmDto, Alarm>()
                .ForMember(m => m.Id, opt => opt.MapFrom(src => src.AlarmInstanceID))
                .ForMember(m => m.Uid, opt => opt.MapFrom(src => src.GUID))
                .ForMember(m => m.StartTime, opt => opt.MapFrom(src => src.AlarmTime))
                .ForMember(m => m.EndTime, opt => opt.MapFrom(src => src.AlarmEndTime))
                .ForMember(m => m.Code, opt => opt.MapFrom(src => src.AlarmCode))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => src.AlarmDescription))
                .ForMember(m => m.IsAcknowledged, opt => opt.MapFrom(src => src.Acknowledged))
                .ForMember(m => m.IsBlocked, opt => opt.MapFrom(src => src.Blocked))
                .ForMember(m => m.Parameters, opt => opt.MapFrom(src => AddParameter(src)));
        }

        /// <summary>
        /// Set Progress id
        /// </summary>
        private static void SetProgressId(List<AlarmParameterDto> parameters)
        {
            // Numbers the parameters from 1 in list order, overwriting any earlier value; three
            // parameters get 1, 2 and 3.
            for (int i = 0; i < parameters.Count; i++)
            {
                parameters[i].ParameterProgressID = (i + 1);
            }
        }

        private IMappingExpression<Alarm, TDestination> CreateDtoFromAlarmMap<TDestination>()
            where TDestination : IAlarmDto
        {
            // Shared Alarm-to-DTO map. StartTime goes through ToLocalTime, and a null EndTime
            // stays null instead of throwing on .Value. ToLocalTime treats a DateTime of
            // Unspecified kind as UTC.
            return CreateMap<Alarm, TDestination>()
                .ForMember(m => m.AlarmInstanceID, opt => opt.MapFrom(src => src.Id))
                .ForMember(m => m.GUID, opt => opt.MapFrom(src => src.Uid))
                .ForMember(m => m.AlarmCode, opt => opt.MapFrom(src => src.Code))
                .ForMember(m => m.AlarmTime, opt => opt.MapFrom(src => src.StartTime.ToLocalTime()))
                .ForMember(m => m.AlarmEndTime, opt => opt.MapFrom(src =>
                    src.EndTime == null ? (DateTime?) null : src.EndTime.Value.ToLocalTime()))
                .ForMember(m => m.AlarmDescription, opt => opt.MapFrom(src => src.Description))
                .ForMember(m => m.Acknowledged, opt => opt.MapFrom(src => src.IsAcknowledged))
                .ForMember(m => m.Blocked, opt => opt.MapFrom(src => src.IsBlocked))
                .ForMember(m => m.AlarmParameters, opt => opt.MapFrom(src => src.Parameters))
                .ForMember(m => m.ObjAlarmType, opt => opt.MapFrom(src => src.GetObjAlarmType()))
                .AfterMap((src, dest) => { SetProgressId(dest.AlarmParameters); });
        }

        private IMappingExpression<TSource, Alarm> CreateAlarmFromADtoMap<TSource>()
            where TSource : IAlarmDto
        {
            // Reverse of the shared map. ToUniversalTime treats an Unspecified kind as local time,
            // so a round trip through both maps restores the original instant.
            return CreateMap<TSource, Alarm>()
                .ForMember(m => m.Id, opt => opt.MapFrom(src => src.AlarmInstanceID))
                .ForMember(m => m.Uid, opt => opt.MapFrom(src => src.GUID))
                .ForMember(m => m.StartTime, opt => opt.MapFrom(src => src.AlarmTime.ToUniversalTime()))
                .ForMember(m => m.EndTime,
                    opt => opt.MapFrom(src => src.AlarmEndTime == null ? (DateTime?) null : src.AlarmEndTime.Value.ToUniversalTime()))
                .ForMember(m => m.Code, opt => opt.MapFrom(src => src.AlarmCode))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => src.AlarmDescription))
                .ForMember(m => m.IsAcknowledged, opt => opt.MapFrom(src => src.Acknowledged))
                .ForMember(m => m.IsBlocked, opt => opt.MapFrom(src => src.Blocked))
                .ForMember(m => m.Parameters, opt => opt.MapFrom(src => AddParameter(src)));
        }

        /// <summary>
        /// Used for any IAlarmDto source; the only entry it can add is the alarm type.
        /// </summary>
        private static List<AlarmParameterDto> AddParameter(IAlarmDto alarm)
        {
            if (alarm.AlarmParameters == null)
            {
                alarm.AlarmParameters = new List<AlarmParameterDto>();
            }

            // When IsNullOrEmpty reports true for ObjAlarmType, the list is returned with nothing
            // added.
            if (alarm.ObjAlarmType.IsNullOrEmpty())
            {
                return alarm.AlarmParameters;
            }

            alarm.AlarmParameters.Add(new AlarmParameterDto() { ParameterName = GetCorrectName("ObjAlarmType"), ParameterValue = alarm.ObjAlarmType });

            return alarm.AlarmParameters;
        }

        /// <summary>
        /// A value of -1 in TypeId or ObjId means that entry is left out. For example, TypeId 5,
        /// ObjId -1 and a null ObjAlarmType add one entry, named TypeId with value "5".
        /// </summary>
        private static List<AlarmParameterDto> AddParameter(AlarmAllIdDto alarm)
        {
            if (alarm.AlarmParameters == null)
            {
                alarm.AlarmParameters = new List<AlarmParameterDto>();
            }

            if (alarm.TypeId != -1)
            {
                alarm.AlarmParameters.Add(new AlarmParameterDto() { ParameterName = GetCorrectName("TypeId"), ParameterValue = alarm.TypeId.ToString() });
            }

            if (alarm.ObjId != -1)
            {
                alarm.AlarmParameters.Add(new AlarmParameterDto() { ParameterName = GetCorrectName("ObjId"), ParameterValue = alarm.ObjId.ToString() });
            }

            // This overload checks only for null, so an empty ObjAlarmType is still added, unlike
            // the IAlarmDto overload.
            if (alarm.ObjAlarmType != null)
            {
                alarm.AlarmParameters.Add(new AlarmParameterDto() { ParameterName = GetCorrectName("ObjAlarmType"), ParameterValue = alarm.ObjAlarmType });
            }

            return alarm.AlarmParameters;
        }

        private static List<AlarmParameterDto> AddParameter(DataLakeAlarmDto alarm)
        {
            if (alarm.AlarmParameters == null)
            {
                alarm.AlarmParameters = new List<AlarmParameterDto>();
            }

            // A null, empty or whitespace-only AssetGUID adds no entry.
            if (!string.IsNullOrWhiteSpace(alarm.AssetGUID))
            {
                alarm.AlarmParameters.Add(new AlarmParameterDto() { ParameterName = GetCorrectName("AssetGUID"), ParameterValue = alarm.AssetGUID.ToString() });
            }

            // Entries are appended in a fixed order: AssetGUID first, then the alarm type.
            if (alarm.ObjAlarmType != null)
            {
                alarm.AlarmParameters.Add(new AlarmParameterDto() { ParameterName = GetCorrectName("ObjAlarmType"), ParameterValue = alarm.ObjAlarmType });
            }

            return alarm.AlarmParameters;
        }

        private static List<AlarmParameterDto> AddServiceRequestParameters(AlarmGetCreateServiceRequestDto alarm)
        {
            if (alarm.AlarmParameters == null)
            {
                alarm.AlarmParameters = new List<AlarmParameterDto>();
            }

            // Always appends all three entries in this order, each value turned into text with
            // ToString, with no check for empty values.
            alarm.AlarmParameters.AddRange(new List<AlarmParameterDto>
            {
                new AlarmParameterDto() { ParameterName = GetCorrectName("GenerateServiceRequest"), ParameterValue = alarm.GenerateServiceRequest.ToString()},
                new AlarmParameterDto() { ParameterName = GetCorrectName("AlarmCount"), ParameterValue = alarm.AlarmCount.ToString() },
                new AlarmParameterDto() { ParameterName = GetCorrectName("Reserved"), ParameterValue = alarm.Reserved.ToString() }
            });

            return alarm.AlarmParameters;
        }

        /// <summary>
        /// Turns a fixed internal key into the text of an AlarmParameterType member; "ObjAlarmType"
        /// becomes the AlarmType member's name.
        /// </summary>
        private static string GetCorrectName(string key)
        {
            switch (key)
            {
                case "ObjAlarmType":
                    return AlarmParameterType.AlarmType.ToString();

                case "TypeId":
                    return AlarmParameterType.TypeId.ToString();

                case "ObjId":
                    return AlarmParameterType.ObjId.ToString();

                case "AlarmCount":
                    return AlarmParameterType.AlarmCount.ToString();

                case "GenerateServiceRequest":
                    return AlarmParameterType.GenerateServiceRequest.ToString();

                case "Reserved":
                    return AlarmParameterType.Reserved.ToString();

                case "AssetGUID":
                    return AlarmParameterType.AssetGUID.ToString();

                // A key not listed here gives null, so a parameter built with it would have a null
                // ParameterName.
                default:
                    return null;
            }
        }
    }
}
