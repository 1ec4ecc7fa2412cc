/*
 * Converts traffic measurement rows between three shapes: a DataRow, a MeasurementDataDto and a
 * Measurement with typed samples. A DataRow goes first to the DTO, where missing or null columns
 * fall back to defaults. The DTO then becomes a Measurement holding three samples. The reverse map
 * rebuilds the DTO by picking samples by type, using the static helpers below.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures.Dto;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures
{
    /// <summary>
    /// This will be the implemented class used to get AutoMapper Mapping Profile Registered
    /// </summary>
    public class MeasurementStationsMeasuresMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            // Each column is read only if the table has it and the cell is not DBNull; otherwise
            // Accuracy falls back to 100 and every other field to 0 or DateTime.MinValue. A
            // present value that Convert cannot turn into the target type throws instead of
            // defaulting.
            CreateMap<DataRow, MeasurementDataDto>()
                .ForMember(dest => dest.MeasurementStationId, src =>
                    src.MapFrom(row => row.Table.Columns.Contains("MeasurementStationID") && row["MeasurementStationID"] != DBNull.Value
                        ? Convert.ToInt32(row["MeasurementStationID"])
                        : 0))
                .ForMember(dest => dest.Timestamp, src =>
                    src.MapFrom(row => row.Table.Columns.Contains("MeasurementTime") && row["MeasurementTime"] != DBNull.Value
                        ? Convert.ToDateTime(row["MeasurementTime"])
                        : DateTime.MinValue))
                .ForMember(dest => dest.Vehicles, src =>
                    src.MapFrom(row => row.Table.Columns.Contains("Vehicles") && row["Vehicles"] != DBNull.Value
                        ? Convert.ToInt32(row["Vehicles"])
                        : 0))
                .ForMember(dest => dest.Speed, src =>
                    src.MapFrom(row => row.Table.Columns.Contains("Speed") && row["Speed"] != DBNull.Value
                        ? Convert.ToDouble(row["Speed"])
                        : 0))
                .ForMember(dest => dest.Occupancy, src =>
                    src.MapFrom(row => row.Table.Columns.Contains("Occupancy") && row["Occupancy"] != DBNull.Value
                        ? Convert.ToDouble(row["Occupancy"])
                        : 0))
                .ForMember(dest => dest.Accuracy, src =>
                    src.MapFrom(row => row.Table.Columns.Contains("Accuracy") && row["Accuracy"] != DBNull.Value
                        ? Convert.ToInt32(row["Accuracy"])
                        : 100)); 

            // Each DTO becomes one Measurement with occupancy, mean speed and intensity samples.
            // All three share the DTO timestamp, a Period of 60 and the DTO accuracy. The station
            // id is stored as text, so station 17 becomes the asset "17".
            CreateMap<MeasurementDataDto, Measurement>()
                .ForMember(dest => dest.AssociatedAsset, src => src.MapFrom(s => s.MeasurementStationId.ToString()))
                .ForMember(dest => dest.MeasurementTime, src => src.MapFrom(s => s.Timestamp))
                .ForMember(dest => dest.Type, src => src.MapFrom(_ => MeasurementType.Standard))
                .ForMember(dest => dest.DataType, src => src.MapFrom(_ => MeasurementDataType.Real))
                .ForMember(dest => dest.Samples, src => src.MapFrom(s =>
                    new List<Sample>
                    {
                        new Sample { SampleTime = s.Timestamp, Value = s.Occupancy, Period = 60, Type = new SampleTypeInfo(SampleType.Occupancy, SampleUnitType.Percentage), Accuracy = s.Accuracy },
                        new Sample { SampleTime = s.Timestamp, Value = s.Speed, Period = 60, Type = new SampleTypeInfo(SampleType.SpotSpeedMEAN, SampleUnitType.KilometerPerHour), Accuracy = s.Accuracy },
                        new Sample { SampleTime = s.Timestamp, Value = s.Vehicles, Period = 60, Type = new SampleTypeInfo(SampleType.IntensitySQL, SampleUnitType.Count), Accuracy = s.Accuracy }
                    }
                ));

            // The inverse of the map above: each sample type is looked up by its type, not its
            // position. Accuracy is taken only from the occupancy sample, so accuracies on the
            // speed or vehicle samples are not carried back.
            CreateMap<Measurement, MeasurementDataDto>()
                .ForMember(dest => dest.MeasurementStationId, src => src.MapFrom(s => ParseMeasurementStationId(s.AssociatedAsset)))
                .ForMember(dest => dest.Timestamp, src => src.MapFrom(s => s.MeasurementTime))
                .ForMember(dest => dest.Occupancy, src => src.MapFrom(s => GetSampleValue(s.Samples, SampleType.Occupancy)))
                .ForMember(dest => dest.Speed, src => src.MapFrom(s => GetSampleValue(s.Samples, SampleType.SpotSpeedMEAN)))
                .ForMember(dest => dest.Vehicles, src => src.MapFrom(s => GetSampleValue(s.Samples, SampleType.IntensitySQL)))
                .ForMember(dest => dest.Accuracy, src => src.MapFrom(s => GetSampleAccuracy(s.Samples, SampleType.Occupancy)));
        }

        /// <summary>
        /// Parses the associated asset string to get the measurement station ID.
        /// </summary>
        /// <param name="associatedAsset">The associated asset string.</param>
        /// <returns>The measurement station ID as an integer.</returns>
        private static int ParseMeasurementStationId(string associatedAsset)
        {
            // The GUID check runs first so a GUID asset fails loudly rather than silently becoming
            // station 0.
            if (Guid.TryParse(associatedAsset, out _)) 
            {
                // If the AssociatedAsset is a GUID instead of an int, throw an explicit error
                throw new InvalidOperationException($"❌ AssociatedAsset contains a GUID instead of an int: {associatedAsset}");
            }
            // Any other non-integer text, including null or an empty string, gives 0. For example
            // "abc" yields 0, while "42" yields 42.
            return int.TryParse(associatedAsset, out var result) ? result : 0;
        }


        /// <summary>
        /// Converts a value to DateTime, handling DBNull and invalid values.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The converted DateTime value.</returns>
        private static DateTime ConvertToDateTime(object value)
        {
            // Null and DBNull both count as absent, so callers get DateTime.MinValue rather than
            // an exception.
            if (value == null || value == DBNull.Value)
            {
                return DateTime.MinValue;
            }

            // A boxed DateTime is returned as-is, so no round trip through text can lose
            // precision.
            if (value is DateTime dateTime)
            {
                return dateTime;
            }

            // Other values are parsed from their string form with the current culture's rules, so
            // the same text may parse differently on machines with different culture settings.
            if (DateTime.TryParse(value.ToString(), out DateTime parsedDateTime))
            {
                return parsedDateTime;
            }

            // Text that cannot be parsed ends up as DateTime.MinValue, the same value used for
            // absent input.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Gets the sample value for the specified type.
        /// </summary>
        /// <param name="samples">The list of samples.</param>
        /// <param name="type">The sample type.</param>
        /// <returns>The sample value as a double.</returns>
        private static double GetSampleValue(List<Sample> samples, SampleType type)
        {
            // A null or empty list short-circuits to 0, matching the defaults used when reading
            // rows.
            if (samples == null || samples.Count == 0)
            {
                return 0;
            }

            // Only the first sample of the requested type counts; a sample with a null Type never
            // matches.
            var value = samples.FirstOrDefault(s => s.Type?.Type == type)?.Value;
            // A missing sample leaves value null, which fails this pattern. A Value that is not a
            // double also fails it, and both cases return 0.
            if (value is double doubleValue)
            {
                return doubleValue;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the accuracy of the sample for the specified type.
        /// </summary>
        /// <param name="samples">The list of samples.</param>
        /// <param name="type">The sample type.</param>
        /// <returns>The accuracy of the sample as an integer.</returns>
        private static int GetSampleAccuracy(List<Sample> samples, SampleType type)
        {
            // The fallback of 100 here matches the Accuracy default used when a row lacks that
            // column.
            if (samples == null || samples.Count == 0) return 100;

            // Picks the accuracy of the first sample with the requested type; a sample with a null
            // Type never matches.
            var accuracy = samples.FirstOrDefault(s => s.Type?.Type == type)?.Accuracy;
            // When no sample matches, the result is 100 rather than 0.
            return accuracy ?? 100;
        }

        /// <summary>
        /// Uses the same integer parsing as ParseMeasurementStationId but has no GUID check, so a
        /// GUID string simply gives 0.
        /// </summary>
        private static int ParseAssociatedAsset(string associatedAsset)
        {
            return int.TryParse(associatedAsset, out var result) ? result : 0;
        }

    }
}
