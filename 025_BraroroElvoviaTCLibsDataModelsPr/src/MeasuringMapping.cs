/*
 * Registers two-way AutoMapper maps between the protobuf measurement messages and the
 * Libs.DataModels measurement classes. Inbound maps turn Timestamp fields into DateTime and Value
 * into an object through ToObject, and send collection members through MapCollections. Outbound
 * maps do the reverse with ToTimestamp and ToAny, and fill collections through Map after the other
 * members are copied.
 */
using AutoMapper;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    public partial class MeasuringMapping : MapperConfigBase, IDataModelMapping
    {
        protected override void OnRegisterMappings()
        {
            // Maps without ForMember rely on AutoMapper's name matching for every property, so a
            // member renamed on one side is simply left unmapped unless the configuration is
            // validated.
            CreateMap<DataSource, Libs.DataModels.DataSource>();

            // Timestamp.ToDateTime produces a DateTime of kind Utc, so MeasurementTime reaches the
            // data model as UTC.
            CreateMap<Measurement, Libs.DataModels.Measurement>()
                .ForMember(dest => dest.MeasurementTime, opt => opt.MapFrom(src => src.MeasurementTime.ToDateTime()))
                .ForMember(dest => dest.Classifications, MapCollections)
                .ForMember(dest => dest.Samples, MapCollections);
            CreateMap<MeasurementClassificationData, Libs.DataModels.MeasurementClassificationData>()
                .ForMember(dest => dest.Samples, MapCollections);
            CreateMap<MeasurementCollection, Libs.DataModels.MeasurementCollection>()
                .ForMember(dest => dest.Items, MapCollections);
            // Value is converted with ToObject here, and the reverse Sample map converts it back
            // with ToAny.
            CreateMap<Sample, Libs.DataModels.Sample>()
                .ForMember(dest => dest.SampleTime, opt => opt.MapFrom(src => src.SampleTime.ToDateTime()))
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Value.ToObject()))
                .ForMember(dest => dest.Parameters, MapCollections);
            CreateMap<SampleTypeInfo, Libs.DataModels.SampleTypeInfo>();
            CreateMap<ScheduledValidity, Libs.DataModels.ScheduledValidity>();

            CreateMap<Libs.DataModels.DataSource, DataSource>();

            // ToTimestamp accepts only a DateTime whose Kind is Utc, so a Local or Unspecified
            // MeasurementTime makes this mapping throw ArgumentException. Generated protobuf
            // repeated fields have no setter, so each AfterMap hands the existing destination
            // collection to Map to be filled.
            CreateMap<Libs.DataModels.Measurement, Measurement>()
                .ForMember(dest => dest.MeasurementTime, opt => opt.MapFrom(src => src.MeasurementTime.ToTimestamp()))
                .AfterMap((src, dest) => Map(src.Classifications, dest.Classifications))
                .AfterMap((src, dest) => Map(src.Samples, dest.Samples))
                .AfterMap((src, dest) => Map(src.MatchedAssets, dest.MatchedAssets))
                ;
            CreateMap<Libs.DataModels.MeasurementClassification, MeasurementClassification>()
                .AfterMap((src, dest) => Map(src.Parameters, dest.Parameters))
                ;
            CreateMap<Libs.DataModels.MeasurementClassificationData, MeasurementClassificationData>()
                .AfterMap((src, dest) => Map(src.Samples, dest.Samples))
                ;
            CreateMap<Libs.DataModels.MeasurementCollection, MeasurementCollection>()
                .AfterMap((src, dest) => Map(src.Items, dest.Items))
                ;
            // SampleTime has the same Utc requirement as MeasurementTime, and Parameters are
            // filled only after Value has been converted with ToAny.
            CreateMap<Libs.DataModels.Sample, Sample>()
                .ForMember(dest => dest.SampleTime, opt => opt.MapFrom(src => src.SampleTime.ToTimestamp()))
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Value.ToAny()))
                .AfterMap((src, dest) => Map(src.Parameters, dest.Parameters))
                ;
            CreateMap<Libs.DataModels.SampleTypeInfo, SampleTypeInfo>();
            CreateMap<Libs.DataModels.ScheduledValidity, ScheduledValidity>();
        }
    }
}
