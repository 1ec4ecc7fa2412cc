/*
 * Defines the mappings in both directions between the Protobuf diagnostic status messages and the
 * Libs.DataModels models. Inbound, the Timestamp becomes a DateTime, LastUpdateTime is set from
 * Clock.Now at mapping time, and a null list becomes an empty RepeatedField. Outbound, the
 * DateTime goes through ToTimestamp, and the collections are filled after mapping by the inherited
 * Map.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{  
    using Braroro.Elvovia.TC.Libs.Abstractions;
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

    /// <summary>
    /// Protobuf source data models to models mapping configuration
    /// </summary>
    public class DiagnosticMapping : MapperConfigBase, IDataModelMapping
    {
        /// <summary>
        /// Register mappings. Register mappings between source and generic models
        /// </summary>
        protected override void OnRegisterMappings()
        {
            //incoming message model to model
            this.CreateMap<DiagnosticStatus, Libs.DataModels.DiagnosticStatus>()
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToDateTime()))
                .ForMember(dest => dest.LastUpdateTime, opt => opt.MapFrom(src => Clock.Now))
                .ForMember(dest => dest.Parameters, opts => opts.NullSubstitute(new Google.Protobuf.Collections.RepeatedField<Parameter>()));
            // A null Items list becomes an empty RepeatedField, so consumers never see null.
            this.CreateMap<DiagnosticStatusCollection, Libs.DataModels.DiagnosticStatusCollection>()
                .ForMember(dest => dest.Items, opts => opts.NullSubstitute(new Google.Protobuf.Collections.RepeatedField<DiagnosticStatus>()));
            
            //message model to incoming model
            this.CreateMap<Libs.DataModels.DiagnosticStatus, DiagnosticStatus>()
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToTimestamp()))
                .AfterMap((src, dest) => Map(src.Parameters, dest.Parameters));
            
            // Items is not set by a plain member map; AfterMap copies the source items into the
            // destination's existing Items collection.
            this.CreateMap<Libs.DataModels.DiagnosticStatusCollection, DiagnosticStatusCollection>()
                .AfterMap((src, dest) => Map(src.Items, dest.Items));

        }
    }
}
