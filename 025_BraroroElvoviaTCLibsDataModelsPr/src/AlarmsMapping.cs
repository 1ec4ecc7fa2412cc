/*
 * Registers two-way mappings between protobuf alarm messages and the alarm data model, where
 * collections hold asset entries and those hold alarms with times and parameters. Inbound maps
 * convert timestamps to DateTime, while outbound maps convert them back and fill child lists after
 * each object is built.
 */
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
  public class AlarmsMapping : MapperConfigBase, IDataModelMapping
  {
    protected override void OnRegisterMappings() 
    {
      // map proto to data model
      CreateMap<AlarmCollection, Braroro.Elvovia.TC.Libs.DataModels.AlarmCollection>()
          .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.Items));
      
      CreateMap<AssetAlarms, Braroro.Elvovia.TC.Libs.DataModels.AssetAlarms>()
          .ForMember(dest => dest.Alarms, opt => opt.MapFrom(src => src.Alarms));

      CreateMap<Alarm, Braroro.Elvovia.TC.Libs.DataModels.Alarm>()
        .ForMember(dest => dest.StartTime, opt => opt.MapFrom(src => src.StartTime.ToDateTime()))
        .ForMember(dest => dest.EndTime, opt => opt.MapFrom(src => src.EndTime.ToDateTime()))
        .ForMember(dest => dest.Parameters, opt => opt.MapFrom(src => src.Parameters));

      // map data model to proto
      CreateMap<Braroro.Elvovia.TC.Libs.DataModels.AlarmCollection, AlarmCollection>()
          .AfterMap((src, dest) => Map(src.Items, dest.Items));

      // Child lists are filled in AfterMap by mapping into the destination's existing collection
      // rather than assigning a new one.
      CreateMap<Braroro.Elvovia.TC.Libs.DataModels.AssetAlarms, AssetAlarms>()
          .AfterMap((src, dest) => Map(src.Alarms, dest.Alarms));

      // An EndTime without a value stays null in the message, while StartTime is always converted.
      CreateMap<Braroro.Elvovia.TC.Libs.DataModels.Alarm, Alarm>()
        .AfterMap((src, dest) => Map(src.Parameters, dest.Parameters))
        .ForMember(dest => dest.EndTime, opt => opt.MapFrom(src => src.EndTime.HasValue ? src.EndTime.Value.ToTimestamp() : null))
        .ForMember(dest => dest.StartTime, opt => opt.MapFrom(src => src.StartTime.ToTimestamp()));

    }
  }
}
