/*
 * Registers AutoMapper maps that turn data rows into archive DTOs, those DTOs into Asset models,
 * and one Asset back into a sign DTO. Each DTO type first gets a DataRow-to-DTO map through
 * MapFromDataRow, then a DTO-to-Asset map that sets a fixed category and type. The arc map and the
 * generic helper also copy attribute-marked DTO properties into the Asset's parameters after the
 * member maps run. The reflected property lists for this are cached per DTO type in one static
 * dictionary that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Geography;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
	public class ArchiveMappings : MapperConfigBase
	{
		#region Overrides of MapperConfigBase

		protected override void OnRegisterMappings()
		{
			CreateMap<DataRow, ArcDto>().MapFromDataRow();
			CreateMap<ArcDto, Asset>()
				.ForMember(
					m => m.Uid,
					opt =>
					{
						opt.MapFrom(
							src => src.GUID);
					})
				.ForMember(
					m => m.Id,
					opt =>
					{
						opt.MapFrom(
							src => src.Id);
					})
				.ForMember(
					m => m.ExternalId,
					opt =>
					{
						opt.MapFrom(
							src => src.ExternalCode);
					})
				.ForMember(
					m => m.Category,
					opt =>
					{
						opt.MapFrom(
							src => AssetCategoryType.Asset);
					})
				.ForMember(
					m => m.Type,
					opt =>
					{
						opt.MapFrom(
							src => AssetType.Arc);
					})
				.ForMember(
					m => m.Parameters,
					opt =>
					{
						// Parameters start as an empty list here so that the AfterMap below can
						// fill them through SetParameters.
						opt.MapFrom(
							src => new List<AssetParameter>());
					})
				.AfterMap((src, dest) =>
				{
					// The ArcDto property list is looked up in the shared cache and computed
					// through MapToParameterAttribute only when that type has no entry yet, so
					// later mappings skip the reflection.
					dest.SetParameters(src.GetPropertyValues(TypeDtoProperties.GetOrAdd(typeof(ArcDto), _ =>
					{
						return MapToParameterAttribute.GetProperties(typeof(ArcDto));
					})));
				});

			CreateAssetFromDtoMap<VariableMessageSignDto>(AssetType.VariableMessageSign);
			// The returned expression is chained to ignore these four members, so they are not set
			// from the Asset and keep the DTO's own values.
			CreateDtoFromAssetMap<VariableMessageSignDto>()
				.ForMember(
					m => m.DeviceType,
					opt =>
					{
						opt.Ignore();
					})
				.ForMember(
					m => m.CommunicationsTimeout,
					opt =>
					{
						opt.Ignore();
					})
				.ForMember(
					m => m.DisabledDiagnosticStatusValidation,
					opt =>
					{
						opt.Ignore();
					})
				.ForMember(
					m => m.Modules,
					opt =>
					{
						opt.Ignore();
					});

			CreateMap<DataRow, PathDto>().MapFromDataRow();
			CreateMap<PathDto, Asset>()
				.ForMember(
					m => m.Uid,
					opt =>
					{
						opt.MapFrom(
							src => src.GUID);
					})
				.ForMember(
					m => m.Description,
					opt =>
					{
						opt.MapFrom(
							src => src.Name);
					})
				.ForMember(
					m => m.Id,
					opt =>
					{
						opt.MapFrom(
							src => src.Id_Path);
					})
				.ForMember(
					m => m.Category,
					opt =>
					{
						opt.MapFrom(
							src => AssetCategoryType.Asset);
					})
				.ForMember(
					m => m.SystemUid,
					opt =>
					{
						// Paths get a fixed text SystemUid, while the generic DTO maps below use
						// 0.
						opt.MapFrom(
							src => "MISTIC-PATH");
					})
				.ForMember(
					m => m.ExternalId,
					opt =>
					{
						opt.MapFrom(
							src => src.Id_Path);
					})
				.ForMember(
					m => m.Type,
					opt =>
					{
						opt.MapFrom(
							src => AssetType.MisticPath);
					})
				.ForMember(
					m => m.ExternalId,
					opt =>
					{
						opt.MapFrom(
							src => src.ExternalId);
					});
		}

		/// <summary>
		/// Wires both maps for one DTO type in a single call. The assetType argument is captured by
		/// the Type lambda, so each registered DTO type maps to its own fixed AssetType.
		/// </summary>
		private void CreateAssetFromDtoMap<T>(AssetType assetType)
			where T : BaseDto
		{
			CreateMap<DataRow, T>().MapFromDataRow();
			CreateMap<T, Asset>()
				.ForMember(
					m => m.Uid,
					opt =>
					{
						opt.MapFrom(
							src => src.GUID);
					})
				.ForMember(
					m => m.Id,
					opt =>
					{
						opt.MapFrom(
							src => src.Id);
					})
				.ForMember(
					m => m.ExternalId,
					opt =>
					{
						opt.MapFrom(
							src => src.ExternalCode);
					})
				.ForMember(
					m => m.Description,
					opt =>
					{
						opt.MapFrom(
							src => src.Description);
					})
				.ForMember(
					m => m.SystemUid,
					opt =>
					{
						opt.MapFrom(
							src => 0);
					})
				.ForMember(
					m => m.Category,
					opt =>
					{
						opt.MapFrom(
							src => AssetCategoryType.Asset);
					})
				.ForMember(
					m => m.Type,
					opt =>
					{
						opt.MapFrom(
							src => assetType);
					})
				.ForMember(
					m => m.Geometry,
					opt =>
					{
						// Geometry comes from the DTO's own GetGeoInfo; the reverse map writes it
						// back with SetGeoInfo.
						opt.MapFrom(
							src => src.GetGeoInfo());
					})
				.AfterMap((src, dest) =>
				{
					dest.SetParameters(src.GetPropertyValues(TypeDtoProperties.GetOrAdd(typeof(T), _ =>
					{
						return MapToParameterAttribute.GetProperties(typeof(T));
					})));
				});
		}

		/// <summary>
		/// Returns the mapping expression rather than void so that callers can add per-member
		/// options, as the sign mapping does.
		/// </summary>
		private IMappingExpression<Asset, TDestination> CreateDtoFromAssetMap<TDestination>()
			where TDestination : BaseDto
		{
			return CreateMap<Asset, TDestination>()
				.ForMember(
					m => m.Id,
					opt =>
					{
						opt.MapFrom(
							src => src.Id);
					})
				.ForMember(
					m => m.Description,
					opt =>
					{
						opt.MapFrom(
							src => src.Description);
					})
				.ForMember(
					m => m.GUID,
					opt =>
					{
						opt.MapFrom(
							src => src.Uid);
					})
				.AfterMap((src, dest) =>
				{
					// Geometry is applied after the member maps through SetGeoInfo instead of
					// being mapped as a member.
					dest.SetGeoInfo(src.Geometry);
				});
		}

		#endregion

		#region Private variables

		/// <summary>
		/// The cache is keyed by DTO type and filled lazily during mapping, not during
		/// registration.
		/// </summary>
		private static readonly Dictionary<Type, IEnumerable<PropertyInfo>> TypeDtoProperties = new Dictionary<Type, IEnumerable<PropertyInfo>>();

		#endregion
	}
}
