/*
 * Configures AutoMapper maps that turn a Measurement into arc, lane and floating-car DTOs, and
 * provides the ISampleList, DateTime and enum extension helpers those maps and other callers use.
 * Most DTO fields are filled by looking up a named parameter on the first ControllerInfo sample of
 * the source, and fall back to 0 or an empty string when no such sample exists. The helpers also
 * turn times into minute-of-day step codes and back again, and map sample types to units.
 */
using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// The constructor registers all three maps, so they exist as soon as an instance is built.
    /// </summary>
    public class MeasuringMappings : MapperConfigBase
    {
        public MeasuringMappings()
        {
            // RequestTime comes from Clock.Now at the moment of mapping, not from the source.
            // Class, ClassType and ClassNum use the DTO property name as the parameter key, so
            // renaming one of those properties also changes which parameter is read.
            CreateMap<Measurement, MeasurementArcDto>()
                .ForMember(d => d.RequestTime, opt => opt.MapFrom(src => Clock.Now.ToLocalTime()))
                .ForMember(d => d.MeasureId, opt => opt.MapFrom(src => src.GetId()))
                .ForMember(d => d.OrgId, opt => opt.MapFrom(src => src.GetSystemId()))
                .ForMember(d => d.Class, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementArcDto.Class))))
                .ForMember(d => d.ClassType, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementArcDto.ClassType))))
                .ForMember(d => d.ClassNum, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementArcDto.ClassNum))))
                .ForMember(d => d.Accuracy, opt => opt.MapFrom(src => src.GetAccuracy()))
                .ForMember(d => d.StepNum, opt => opt.MapFrom(src => src.GetStepIndex()))
                ;

            // Same as the arc map, with MeasurementTime converted to local time. Lane reads the
            // literal key "LaneNumber" instead of a nameof, so it does not follow a rename of the
            // DTO property.
            CreateMap<Measurement, MeasurementLaneDto>()
                .ForMember(d => d.MeasurementTime, opt => opt.MapFrom(src => src.MeasurementTime.ToLocalTime()))
                .ForMember(d => d.RequestTime, opt => opt.MapFrom(src => Clock.Now.ToLocalTime()))
                .ForMember(d => d.MeasureId, opt => opt.MapFrom(src => src.GetId()))
                .ForMember(d => d.OrgId, opt => opt.MapFrom(src => src.GetSystemId()))
                .ForMember(d => d.Lane, opt => opt.MapFrom(src => src.GetIntValueFromParameter("LaneNumber")))
                .ForMember(d => d.Class, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementLaneDto.Class))))
                .ForMember(d => d.ClassType, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementLaneDto.ClassType))))
                .ForMember(d => d.ClassNum, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementLaneDto.ClassNum))))
                .ForMember(d => d.Accuracy, opt => opt.MapFrom(src => src.GetAccuracy()))
                .ForMember(d => d.StepNum, opt => opt.MapFrom(src => src.GetStepIndex()))
                ;

            // This map sets neither RequestTime nor OrgId. Lat and Lng are read as double, and the
            // other numeric fields as int. Keys with underscores are literals that must match the
            // stored parameter names exactly.
            CreateMap<Measurement, MeasurementFloatingCarDataDto>()
                .ForMember(d => d.MeasureId, opt => opt.MapFrom(src => src.GetId()))
                .ForMember(d => d.MeasurementTime, opt => opt.MapFrom(src => src.MeasurementTime.ToLocalTime()))
                .ForMember(d => d.Lat, opt => opt.MapFrom(src => src.GetDoubleValueFromParameter(nameof(MeasurementFloatingCarDataDto.Lat))))
                .ForMember(d => d.Lng, opt => opt.MapFrom(src => src.GetDoubleValueFromParameter(nameof(MeasurementFloatingCarDataDto.Lng))))
                .ForMember(d => d.Alt, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementFloatingCarDataDto.Alt))))
                .ForMember(d => d.Bearing, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementFloatingCarDataDto.Bearing))))
                .ForMember(d => d.Speed, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementFloatingCarDataDto.Speed))))
                .ForMember(d => d.Hdop, opt => opt.MapFrom(src => src.GetIntValueFromParameter(nameof(MeasurementFloatingCarDataDto.Hdop))))
                .ForMember(d => d.TrackingDistance, opt => opt.MapFrom(src => src.GetIntValueFromParameter("Tracking_distance")))
                .ForMember(d => d.GlobalDistance, opt => opt.MapFrom(src => src.GetIntValueFromParameter("Global_distance")))
                .ForMember(d => d.Event, opt => opt.MapFrom(src => src.GetStringValueFromParameter(nameof(MeasurementFloatingCarDataDto.Event))))
                .ForMember(d => d.TrackingType, opt => opt.MapFrom(src => src.GetStringValueFromParameter("Tracking_type")))
                .ForMember(d => d.VehicleType, opt => opt.MapFrom(src => src.GetStringValueFromParameter("Vehicle_type")))
                .ForMember(d => d.VehicleInformation, opt => opt.MapFrom(src => src.GetStringValueFromParameter("Vehicle_information")));
        }
    }

    public static class MeasuringMappingsExtensions
    {
        /// <summary>
        /// Reads the parameter whose key is the string form of 5 from the first sample, whatever
        /// that sample's type, unlike the ControllerInfo lookups below. An empty sample list gives
        /// 0.
        /// </summary>
        public static int GetStepIndex(this ISampleList source)
        {
            return (source.Samples.FirstOrDefault() != null)
                ? source.Samples.First().GetParameterValue<Parameter, int>(5.ToString())
                : 0;
        }

        /// <summary>
        /// Converts the sample time to local time before computing the step, so the result is a
        /// local minute-of-day.
        /// </summary>
        public static int GetStep(this ISampleList source, int stepLength)
        {
            return source.GetSampleTime().ToLocalTime().GetStep(stepLength);
        }

        /// <summary>
        /// An invalid date returns 0, which cannot be told apart from the midnight step. stepLength
        /// must not be 0, because the modulo below would throw DivideByZeroException.
        /// </summary>
        public static int GetStep(this DateTime dateTime, int stepLength)
        {
            if (!dateTime.IsValid()) { return 0; }

            // computes the minutes from midnight for date
            var step = Convert.ToInt32(dateTime.RoundToPeriod(60).TimeOfDay.TotalMinutes);

            // cuts last minutes if have remainder, if remainder isn't 0
            step -= step % stepLength;

            // returns minutes computed
            return step;
        }

        /// <summary>
        /// Example: for step 525 and a valid input, the result is 08:45 local time on the input's
        /// local date, returned as UTC. An invalid input uses Clock.Today as the date.
        /// </summary>
        public static DateTime RetriveDateTimeFromStepCode(this DateTime dateTime, int stepLength, int step)
        {
            // The date is taken after the local conversion, so the step is added to the local
            // midnight and not to the UTC one.
            var dt = dateTime.IsValid() ? dateTime.ToLocalTime() : Clock.Today;
            dt = dt.Date;
            dt = dt.AddMinutes(step);

            return dt.ToUniversalTime();
        }

        /// <summary>
        /// Pairs the sample type with the unit chosen by GetUnit.
        /// </summary>
        public static SampleTypeInfo GetInfo(this SampleType type)
        {
            return new SampleTypeInfo(type
                                     , type.GetUnit());
        }

        /// <summary>
        /// Any sample type not listed here, including ones added later, maps to
        /// SampleUnitType.Unknown.
        /// </summary>
        public static SampleUnitType GetUnit(this SampleType type)
        {
            switch (type)
            {
                case SampleType.Accuracy:
                    return SampleUnitType.Percent;
                case SampleType.DR:
                    return SampleUnitType.Second;
                case SampleType.imWidth:
                    return SampleUnitType.Millimeter;
                case SampleType.imStep:
                    return SampleUnitType.Meter;
                case SampleType.imLength:
                    return SampleUnitType.Centimeter;
                case SampleType.imHeigth:
                    return SampleUnitType.Meter;
                case SampleType.Light:
                    return SampleUnitType.Percent;
                case SampleType.Humidity:
                    return SampleUnitType.GramPerCubicMeter;

                default:
                    return SampleUnitType.Unknown;
            }
        }

        /// <summary>
        /// Every DataSource built here carries the fixed name "Mistic".
        /// </summary>
        public static DataSource GetSource(this DataSourceType type)
        {
            return new DataSource(type, "Mistic");
        }


        /// <summary>
        /// Passes the sample time without converting it, whereas the method below passes the
        /// message's local time; both pass the same false flag.
        /// </summary>
        public static string GetCorrespondingDayNameForMisticHystoricalTablesFromSamples(this ISampleList source)
        {
            return source.GetSampleTime().GetCorrespondingDayNameForMisticHystoricalTables(false);
        }

        public static string GetCorrespondingDayNameForMisticHystoricalTablesFromMeasureTime(this IMessageTime message)
        {
            return message.GetLocalTime().GetCorrespondingDayNameForMisticHystoricalTables(false);
        }

        /// <summary>
        /// Reads the parameter from the first ControllerInfo sample and searches the list twice,
        /// once for the null check and once for the read. With no ControllerInfo sample the result
        /// is 0.
        /// </summary>
        public static int GetId(this ISampleList source)
        {
            return (source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo) != null)
                ? source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo).GetParameterValue<Parameter, int>(nameof(ControllerInfoMessageParameter.Id))
                : 0;
        }

        /// <summary>
        /// Same lookup as GetId, with the SystemId key; the AutoMapper maps use it to fill OrgId.
        /// </summary>
        public static int GetSystemId(this ISampleList source)
        {
            return (source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo) != null)
                ? source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo).GetParameterValue<Parameter, int>(nameof(ControllerInfoMessageParameter.SystemId))
                : 0;
        }

        /// <summary>
        /// Same pattern with the ZoneOrigId key, giving 0 when there is no ControllerInfo sample.
        /// </summary>
        public static int GetZoneOrigId(this ISampleList source)
        {
            return (source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo) != null)
                ? source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo).GetParameterValue<Parameter, int>(nameof(ControllerInfoMessageParameter.ZoneOrigId))
                : 0;
        }

        /// <summary>
        /// Same pattern with the ZoneDestId key.
        /// </summary>
        public static int GetZoneDestId(this ISampleList source)
        {
            return (source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo) != null)
                ? source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo).GetParameterValue<Parameter, int>(nameof(ControllerInfoMessageParameter.ZoneDestId))
                : 0;
        }

        /// <summary>
        /// This is the general form of the lookups above, used by the maps with any key. A result
        /// of 0 can mean either a stored 0 or a missing ControllerInfo sample.
        /// </summary>
        public static int GetIntValueFromParameter(this ISampleList source, string parameterName)
        {
            return (source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo) != null)
                ? source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo).GetParameterValue<Parameter, int>(parameterName)
                : 0;
        }

        /// <summary>
        /// Same as the int lookup but converts the value to double, with 0 as the fallback.
        /// </summary>
        public static double GetDoubleValueFromParameter(this ISampleList source, string parameterName)
        {
            return (source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo) != null)
                ? source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo).GetParameterValue<Parameter, double>(parameterName)
                : 0;
        }

        /// <summary>
        /// The fallback is an empty string, not null, so string DTO fields are empty when there is
        /// no ControllerInfo sample.
        /// </summary>
        public static string GetStringValueFromParameter(this ISampleList source, string parameterName)
        {
            return (source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo) != null)
                ? source.Samples.FirstOrDefault(x => x.Type.Type == SampleType.ControllerInfo).GetParameterValue<Parameter, string>(parameterName)
                : "";
        }
    }
}
