/*
 * Configures how one measurement sample becomes a row object for the Neo insert. The origin type,
 * sample type and unit enums are cast to long ids, and the value is turned into text. The asset
 * id, measurement time and measurement type are left unset here, because the provider fills them
 * after mapping.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;
using System.Globalization;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring
{
	public class MeasurementMapping : MapperConfigBase
	{
		protected override void OnRegisterMappings()
		{

			// Destination: MeasurementSample MeasurementSampleDto 
			CreateMap<Sample, MeasurementSampleDto>()
				.ForMember(dest => dest.SampleTime, opt =>
				{
					opt.MapFrom(src => src.SampleTime);
				})
				.ForMember(dest => dest.AssetExternalId, opt => { opt.Ignore(); })
				.ForMember(dest => dest.MeasurementTime, opt => { opt.Ignore(); })
				.ForMember(dest => dest.MeasurementTypeId, opt => { opt.Ignore(); })
				.ForMember(dest => dest.DataSourceTypeId, opt =>
				{
					opt.MapFrom(src => (long)src.Origin.Type);
				})
				.ForMember(dest => dest.SampleTypeId, opt =>
				{
					opt.MapFrom(src => (long)src.Type.Type);
				})
				.ForMember(dest => dest.SampleUnitTypeId, opt =>
				{
					opt.MapFrom(src => (long)src.Type.Unit);
				})
				.ForMember(dest => dest.Period, opt =>
				{
					opt.MapFrom(src => src.Period);
				})
				.ForMember(dest => dest.Accuracy, opt =>
				{
					opt.MapFrom(src => src.Accuracy);
				})
				.ForMember(dest => dest.Value, opt =>
				{
					// Invariant culture keeps the decimal separator fixed, so a value of 1.5
					// becomes "1.5" whatever the host locale.
					opt.MapFrom(src => Convert.ToString(src.Value, CultureInfo.InvariantCulture));

				});
		}
	}
}
