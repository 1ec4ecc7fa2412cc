/*
 * AutoMapper profile that turns domain alarms into the REST DTOs. Each alarm collection is
 * flattened into one alarm list. Alarm fields are renamed and the start and end times are rendered
 * as UTC strings. After each alarm is mapped, its parameters are numbered in order.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms
{
    public class AlarmMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            // The Parameter's Key becomes the DTO's Parameter name; the other members fall back to
            // AutoMapper's matching by name.
            CreateMap<Parameter, AlarmParameterDto>()
                .ForMember(m => m.Parameter, opt => opt.MapFrom(src => src.Key));

            CreateMap<Alarm, AlarmDto>()
                .ForMember(m => m.GUID, opt => opt.MapFrom(src => src.Uid))
                .ForMember(m => m.Code, opt => opt.MapFrom(src => src.Code))
                .ForMember(m => m.StartTime, opt => opt.MapFrom(src => src.StartTime.ToStringUtc()))
                .ForMember(m => m.EndTime, opt => opt.MapFrom(src => src.EndTime.ToStringUtc()))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => src.Description))
                .ForMember(m => m.Acknowledged, opt => opt.MapFrom(src => src.IsAcknowledged))
                .ForMember(m => m.Blocked, opt => opt.MapFrom(src => src.IsBlocked))
                .ForMember(m => m.AlarmParameters, opt => opt.MapFrom(src => src.Parameters))

                .AfterMap((src, dest) => SetProgressId(dest.AlarmParameters));

            CreateMap<AlarmCollection, AlarmCollectionDto>()
                .ForMember(m => m.Alarms, opt => opt.MapFrom(src => src.Items.SelectMany(a => a.Alarms)));
        }

        /// <summary>
        /// Numbers the parameters by list position starting at 1, so three parameters get 1, 2 and
        /// 3; an empty list is left as it is.
        /// </summary>
        private static void SetProgressId(List<AlarmParameterDto> parameters)
        {
            for (var i = 0; i < parameters.Count; i++)
            {
                parameters[i].ProgressId = i + 1;
            }
        }
    }
}
