/*
 * Registers two-way AutoMapper maps between the protobuf archive messages (assets, LPR assets,
 * their collections and parameters) and the matching data model classes. Timestamps are converted
 * with ToDateTime and ToTimestamp, and parameter values with ToObject and ToAny. Protobuf repeated
 * fields are get-only properties. So on the DataModel-to-proto side they are usually ignored as
 * members and then filled in AfterMap by calling Map into the existing destination collection.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using AutoMapper;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using DataModels = Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
   public class ArchiveMapping : MapperConfigBase, IDataModelMapping
   {
      /// <summary>
      /// Each CreateMap call registers one source-to-destination pair. Nested maps such as Asset or
      /// AssetParameter are resolved by type when collections are mapped.
      /// </summary>
      protected override void OnRegisterMappings()
      {

         // Proto -> DataModel
         CreateMap<AssetCollection, DataModels.AssetCollection>()
            .ForMember(dest => dest.Items,
               opt => opt.MapFrom(src => src.Items));

         // A protobuf Timestamp converts to a DateTime with Kind Utc.
         CreateMap<Asset, DataModels.Asset>()
            .ForMember(dest => dest.LastUpdate,
               opt => opt.MapFrom(src => src.LastUpdate.ToDateTime()))
            .ForMember(dest => dest.AssociatedAssets,
               opt => opt.MapFrom(src => src.AssociatedAssets))
            .ForMember(dest => dest.Parameters,
               opt => opt.MapFrom(src => src.Parameters));

         // Value is skipped during member mapping and set afterwards, so the Any is always
         // unpacked by ToObject and never copied by convention.
         CreateMap<AssetParameter, DataModels.AssetParameter>()
            .ForMember(dest => dest.Value,
               opt => opt.Ignore())
            .AfterMap((src, dest) => dest.Value = src.Value.ToObject());

         CreateMap<LprAssetCollection, DataModels.LprAssetCollection>()
            .ForMember(dest => dest.Items,
               opt => opt.MapFrom(src => src.Items));

         CreateMap<LprAsset, DataModels.LprAsset>()
            .ForMember(dest => dest.LastUpdate,
               opt => opt.MapFrom(src => src.LastUpdate.ToDateTime()))
            .ForMember(dest => dest.Parameters,
               opt => opt.MapFrom(src => src.Parameters));

         // With no member configuration, properties are matched by name.
         CreateMap<SimpleParameter, DataModels.SimpleParameter>();


         // DataModel -> Proto
         CreateMap<DataModels.Asset, Asset>()
            .ForMember(dest => dest.LastUpdate,
               opt => opt.MapFrom(src => src.LastUpdate.ToTimestamp()))
            .ForMember(dest => dest.Parameters,
               opt => opt.Ignore())
            .AfterMap((src, dest) =>
            {
               // The AssociatedAsset elements are produced through the
               // KeyValuePair-to-AssociatedAsset map registered further down.
               Map(src.AssociatedAssets.ToList(), dest.AssociatedAssets);
            })
            .AfterMap((src, dest) =>
            {
               // Parameters were ignored above because the repeated field has no setter. Map adds
               // the converted items into the existing collection instead.
               Map(src.Parameters, dest.Parameters);
            })
            ;

         CreateMap<DataModels.AssetCollection, AssetCollection>()
            .AfterMap((src, dest) => Map(src.Items, dest.Items));

         CreateMap<DataModels.AssetParameter, AssetParameter>()
            .ForMember(dest => dest.Value,
               opt => opt.MapFrom(src => src.Value.ToAny()))
            ;

         // One AssociatedAsset is built per dictionary entry. For example, key "cam" with set
         // {"a","b"} gives Key "cam" and AssetUids a and b, in the set's enumeration order.
         CreateMap<KeyValuePair<string, HashSet<string>>, AssociatedAsset>()
            .ForMember(dest => dest.Key,
               opt => opt.MapFrom(src => src.Key))
            .AfterMap((src, dest) => dest.AssetUids.AddRange(src.Value))
            ;

         CreateMap<DataModels.SimpleParameter, SimpleParameter>();

         CreateMap<DataModels.LprAssetCollection, LprAssetCollection>()
            .ForMember(dest => dest.Items,
               opt => opt.Ignore())
            .AfterMap((src, dest) => Map(src.Items, dest.Items));

         // ToTimestamp throws for a DateTime whose Kind is not Utc, so LastUpdate must already be
         // in UTC.
         CreateMap<DataModels.LprAsset, LprAsset>()
            .ForMember(dest => dest.LastUpdate,
               opt => opt.MapFrom(src => src.LastUpdate.ToTimestamp()))
            .ForMember(dest => dest.Parameters,
               opt => opt.Ignore())
            .AfterMap((src, dest) =>
            {
               // The parameters are added into the get-only repeated field, as in the Asset map.
               Map(src.Parameters, dest.Parameters);
            });
      }
   }
}
