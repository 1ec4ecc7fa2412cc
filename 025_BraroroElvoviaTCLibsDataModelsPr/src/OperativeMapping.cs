/*
 * Registers AutoMapper maps in both directions between the protobuf OperativeStatus messages,
 * single and collection, and the data-model OperativeStatus types. Mapping into the model converts
 * StatusTime with ToDateTime and then derives StatusID from the parameters just mapped. Mapping
 * out to protobuf converts StatusTime with MappingExtensions.ToTimestamp and fills the get-only
 * repeated fields Parameters and Items through Map.
 */
using AutoMapper;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    public class OperativeMapping : MapperConfigBase, IDataModelMapping
    {
        protected override void OnRegisterMappings()
        {
            #region Operative Status

            this.CreateMap<Protobuf.OperativeStatus, DataModels.OperativeStatus>()
                .ForMember(dest => dest.StatusTime,
                opt => opt.MapFrom(src => src.StatusTime.ToDateTime()))
                .ForMember(dest => dest.Parameters,
                    opt => opt.MapFrom(src => src.Parameters))
                .AfterMap((src, dest) =>
                {
                    // The key is the name of the ParamID.StatusID member, produced by ToString,
                    // and the stored value is read back as an int.
                    dest.StatusID = dest.GetParameterValue<DataModels.Parameter, int>(FundamentalDefinesConstants.ParamID.StatusID.ToString());
                });

            this.CreateMap<Protobuf.OperativeStatusCollection, DataModels.OperativeStatusCollection>()
                .ForMember(dest => dest.Items,
                    opt => opt.MapFrom(src => src.Items));


            this.CreateMap<DataModels.OperativeStatus, Protobuf.OperativeStatus>()
                .ForMember(dest => dest.StatusTime,
                opt => opt.MapFrom(src => MappingExtensions.ToTimestamp(src.StatusTime)))
                .AfterMap((src, dest) =>
                {
                    // Parameters has no setter on the protobuf side, so its contents are handed to
                    // Map together with the existing destination collection.
                    Map((src.Parameters), dest.Parameters);
                });

            this.CreateMap<DataModels.OperativeStatusCollection, Protobuf.OperativeStatusCollection>()
                .AfterMap((src, dest) =>
                {
                    Map((src.Items), dest.Items);
                });

            #endregion
        }
    }
}
