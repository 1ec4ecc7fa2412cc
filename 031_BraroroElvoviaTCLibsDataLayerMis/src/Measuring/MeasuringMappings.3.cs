/*
 * Registers AutoMapper maps between the Measurement model, which carries its values as a list of
 * typed samples, and flat row DTOs for harmonized, assigned, observed and predicted data, plus a
 * path DTO that is mapped only from Measurement. The constructor passes the base class the table
 * name read back from a TableAttribute built with one literal, twice, with "dbo" between them.
 * Each forward map converts the measurement time to local time and derives a day-name column and a
 * step code through MeasuringMappingsExtensions. Each reverse map copies the timestamp back and
 * then, in AfterMap, replaces Samples with one new Sample per value column, tagged with a fixed
 * origin. For the assigned, observed and predicted pairs, the number given to GetStep in the
 * forward map is the number given to RetriveDateTimeFromStepCode in the reverse map, so the two
 * must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;

using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public partial class MeasuringMappings : MapperConfigBase
    {
        #region Overrides of MapperConfigBase

        /// <inheritdoc />
        public MeasuringMappings() : base((String)new TableAttribute("tblMeasureStep").Name, "dbo", (String)new TableAttribute("tblMeasureStep").Name)
        {
            // Builds the path row from a Measurement. MeasureDateTime is
            // MeasurementTime.ToLocalTime(), and PostedDate is the Date part of that same local
            // value, so the posting day follows the local calendar rather than the stored one. For
            // example, a UTC time of 23:30 in a UTC+2 zone gives 01:30 the next day, and
            // PostedDate is midnight of that next day. A DateTime whose Kind is Local comes back
            // unchanged, and Unspecified is treated as UTC. Quality comes from GetAccuracy,
            // StepType from Samples.GetStep(15), and StepIndex from GetStepIndex, the same helper
            // the predicted map uses.
            this.CreateMap<Measurement, PathMeasurementHarmonizedActualDto>().ForMember<DateTime>((Expression<Func<PathMeasurementHarmonizedActualDto, DateTime>>)(dest => dest.MeasureDateTime), (Action<IMemberConfigurationExpression<Measurement, PathMeasurementHarmonizedActualDto, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<Measurement, DateTime>>)(src => src.MeasurementTime.ToLocalTime())))).ForMember<DateTime>((Expression<Func<PathMeasurementHarmonizedActualDto, DateTime>>)(dest => dest.PostedDate), (Action<IMemberConfigurationExpression<Measurement, PathMeasurementHarmonizedActualDto, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<Measurement, DateTime>>)(src => src.MeasurementTime.ToLocalTime().Date)))).ForMember<Nullable<double>>((Expression<Func<PathMeasurementHarmonizedActualDto, Nullable<double>>>)(dest => dest.Quality), (Action<IMemberConfigurationExpression<Measurement, PathMeasurementHarmonizedActualDto, Nullable<double>>>)(opt => opt.MapFrom<Nullable<double>>((Expression<Func<Measurement, Nullable<double>>>)(src => src.GetAccuracy())))).ForMember<int>((Expression<Func<PathMeasurementHarmonizedActualDto, int>>)(dest => dest.StepType), (Action<IMemberConfigurationExpression<Measurement, PathMeasurementHarmonizedActualDto, int>>)(opt => opt.MapFrom<int>((Expression<Func<Measurement, int>>)(src => src.Samples.GetStep(15))))).ForMember<int>((Expression<Func<PathMeasurementHarmonizedActualDto, int>>)(dest => dest.StepIndex), (Action<IMemberConfigurationExpression<Measurement, PathMeasurementHarmonizedActualDto, int>>)(opt => opt.MapFrom<int>((Expression<Func<Measurement, int>>)(src => MeasuringMappingsExtensions.GetStepIndex(src)))));
            // Builds the harmonized row. Unlike the other forward maps, the step code takes its
            // second argument from the data: GetPeriod(5) divided by 60. For example, if GetPeriod
            // returns 300, GetStep receives 5, the same value the reverse map passes when it
            // rebuilds sample times. Accuracy is copied as a nullable double, so the reverse map
            // can see a missing value. Destination members not named here are filled by
            // AutoMapper's name matching.
            this.CreateMap<Measurement, MeasurementHarmonizedDto>().ForMember<DateTime>((Expression<Func<MeasurementHarmonizedDto, DateTime>>)(dest => dest.MeasureDateTime), (Action<IMemberConfigurationExpression<Measurement, MeasurementHarmonizedDto, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<Measurement, DateTime>>)(src => src.GetLocalTime())))).ForMember<String>((Expression<Func<MeasurementHarmonizedDto, String>>)(dest => dest.TabellaOrariaFlow), (Action<IMemberConfigurationExpression<Measurement, MeasurementHarmonizedDto, String>>)(opt => opt.MapFrom<String>((Expression<Func<Measurement, String>>)(src => MeasuringMappingsExtensions.GetCorrespondingDayNameForMisticHystoricalTablesFromSamples(src))))).ForMember<int>((Expression<Func<MeasurementHarmonizedDto, int>>)(dest => dest.Step_Code), (Action<IMemberConfigurationExpression<Measurement, MeasurementHarmonizedDto, int>>)(opt => opt.MapFrom<int>((Expression<Func<Measurement, int>>)(src => MeasuringMappingsExtensions.GetStep(src, src.GetPeriod(5) / 60))))).ForMember<Nullable<double>>((Expression<Func<MeasurementHarmonizedDto, Nullable<double>>>)(dest => dest.Accuracy), (Action<IMemberConfigurationExpression<Measurement, MeasurementHarmonizedDto, Nullable<double>>>)(opt => opt.MapFrom<Nullable<double>>((Expression<Func<Measurement, Nullable<double>>>)(src => src.GetAccuracy()))));
            // The reverse map rebuilds the per-quantity samples from the flat harmonized row.
            // AfterMap runs after the member maps, so the Samples list set here replaces whatever
            // AutoMapper put there. A row with no accuracy gives samples with no accuracy.
            this.CreateMap<MeasurementHarmonizedDto, Measurement>().ForMember<DateTime>((Expression<Func<Measurement, DateTime>>)(dest => dest.MeasurementTime), (Action<IMemberConfigurationExpression<MeasurementHarmonizedDto, Measurement, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<MeasurementHarmonizedDto, DateTime>>)(src => src.MeasureDateTime)))).AfterMap((Action<MeasurementHarmonizedDto, Measurement>)((src, dest) =>
            {
                // Eight samples are built, one each for Flow, Count, Speed, Occupacy, Psat, Queue,
                // Headway and Gap, in that order, all with the Derived origin. The cast to int?
                // truncates the double accuracy toward zero, so 87.9 becomes 87.
                dest.Samples = (IList<Sample>)new List<Sample>()
                {
                  // Each sample repeats the same time, origin and accuracy expressions. A change
                  // to how any of these is derived has to be made in all eight initializers.
                  new Sample()
                  {
                    // The 5 here pairs with the GetPeriod(5) / 60 step computation in the forward
                    // harmonized map. Each sample recomputes the same time from the row's
                    // timestamp and step code.
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Flow,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Flow),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.Derived),
                    Accuracy = (int?) src.Accuracy
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Count,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Count),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.Derived),
                    Accuracy = (int?) src.Accuracy
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Speed,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Speed),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.Derived),
                    Accuracy = (int?) src.Accuracy
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Occupacy,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Occupacy),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.Derived),
                    Accuracy = (int?) src.Accuracy
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Psat,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Psat),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.Derived),
                    Accuracy = (int?) src.Accuracy
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Queue,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Queue),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.Derived),
                    Accuracy = (int?) src.Accuracy
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Headway,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Headway),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.Derived),
                    Accuracy = (int?) src.Accuracy
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Gap,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Gap),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.Derived),
                    Accuracy = (int?) src.Accuracy
                  }
                };
            }));
            // Builds the assigned row. The step code uses GetStep(src, 15), and the reverse map
            // rebuilds sample times with the same 15. No accuracy or step index is configured for
            // this DTO.
            this.CreateMap<Measurement, MeasurementAssignedDto>().ForMember<DateTime>((Expression<Func<MeasurementAssignedDto, DateTime>>)(dest => dest.MeasureDateTime), (Action<IMemberConfigurationExpression<Measurement, MeasurementAssignedDto, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<Measurement, DateTime>>)(src => src.GetLocalTime())))).ForMember<String>((Expression<Func<MeasurementAssignedDto, String>>)(dest => dest.TabellaOrariaFlow), (Action<IMemberConfigurationExpression<Measurement, MeasurementAssignedDto, String>>)(opt => opt.MapFrom<String>((Expression<Func<Measurement, String>>)(src => MeasuringMappingsExtensions.GetCorrespondingDayNameForMisticHystoricalTablesFromSamples(src))))).ForMember<int>((Expression<Func<MeasurementAssignedDto, int>>)(dest => dest.Step_Code), (Action<IMemberConfigurationExpression<Measurement, MeasurementAssignedDto, int>>)(opt => opt.MapFrom<int>((Expression<Func<Measurement, int>>)(src => MeasuringMappingsExtensions.GetStep(src, 15)))));
            // Rebuilds an assigned Measurement: the timestamp is copied first, and AfterMap then
            // overwrites Samples with four samples of origin OriginalAssigned.
            this.CreateMap<MeasurementAssignedDto, Measurement>().ForMember<DateTime>((Expression<Func<Measurement, DateTime>>)(dest => dest.MeasurementTime), (Action<IMemberConfigurationExpression<MeasurementAssignedDto, Measurement, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<MeasurementAssignedDto, DateTime>>)(src => src.MeasureDateTime)))).AfterMap((Action<MeasurementAssignedDto, Measurement>)((src, dest) =>
            {
                // The samples cover Flow, Speed, Dens and Flow_On_Cap, and none sets Accuracy, so
                // each keeps Sample's own default. The Flow_On_Cap column is stored under
                // SampleType.Psat, so code reading the Psat sample of such a Measurement receives
                // that column's value.
                dest.Samples = (IList<Sample>)new List<Sample>()
                {
                  // Each of the four initializers repeats the same time and origin expressions, so
                  // a change must be made in every one.
                  new Sample()
                  {
                    // The 15 must stay equal to the value passed to GetStep in the forward
                    // assigned map, or rebuilt sample times will not match the stored step code.
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 15, src.Step_Code),
                    Value = (object) src.Flow,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Flow),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalAssigned)
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 15, src.Step_Code),
                    Value = (object) src.Speed,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Speed),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalAssigned)
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 15, src.Step_Code),
                    Value = (object) src.Dens,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Dens),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalAssigned)
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 15, src.Step_Code),
                    Value = (object) src.Flow_On_Cap,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Psat),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalAssigned)
                  }
                };
            }));
            // Builds the observed row with GetStep(src, 5). SourceMask is always set to
            // DataSourceMask.DaAssegnazione, converted to the int column, whatever the samples'
            // origins are. MaxValue1 is always 0. Accuracy is a non-nullable double filled from
            // the nullable GetAccuracy result.
            this.CreateMap<Measurement, MeasurementObservedDto>().ForMember<DateTime>((Expression<Func<MeasurementObservedDto, DateTime>>)(dest => dest.MeasureDateTime), (Action<IMemberConfigurationExpression<Measurement, MeasurementObservedDto, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<Measurement, DateTime>>)(src => src.GetLocalTime())))).ForMember<String>((Expression<Func<MeasurementObservedDto, String>>)(dest => dest.TabellaOrariaFlow), (Action<IMemberConfigurationExpression<Measurement, MeasurementObservedDto, String>>)(opt => opt.MapFrom<String>((Expression<Func<Measurement, String>>)(src => MeasuringMappingsExtensions.GetCorrespondingDayNameForMisticHystoricalTablesFromSamples(src))))).ForMember<int>((Expression<Func<MeasurementObservedDto, int>>)(dest => dest.Step_Code), (Action<IMemberConfigurationExpression<Measurement, MeasurementObservedDto, int>>)(opt => opt.MapFrom<int>((Expression<Func<Measurement, int>>)(src => MeasuringMappingsExtensions.GetStep(src, 5))))).ForMember<int>((Expression<Func<MeasurementObservedDto, int>>)(dest => dest.SourceMask), (Action<IMemberConfigurationExpression<Measurement, MeasurementObservedDto, int>>)(opt => opt.MapFrom<DataSourceMask>((Expression<Func<Measurement, DataSourceMask>>)(src => DataSourceMask.DaAssegnazione)))).ForMember<double>((Expression<Func<MeasurementObservedDto, double>>)(dest => dest.Accuracy), (Action<IMemberConfigurationExpression<Measurement, MeasurementObservedDto, double>>)(opt => opt.MapFrom<Nullable<double>>((Expression<Func<Measurement, Nullable<double>>>)(src => src.GetAccuracy())))).ForMember<double>((Expression<Func<MeasurementObservedDto, double>>)(dest => dest.MaxValue1), (Action<IMemberConfigurationExpression<Measurement, MeasurementObservedDto, double>>)(opt => opt.MapFrom<int>((Expression<Func<Measurement, int>>)(src => 0))));
            // Rebuilds an observed Measurement: the timestamp is copied, then AfterMap replaces
            // Samples with five samples of origin OriginalObserved.
            this.CreateMap<MeasurementObservedDto, Measurement>().ForMember<DateTime>((Expression<Func<Measurement, DateTime>>)(dest => dest.MeasurementTime), (Action<IMemberConfigurationExpression<MeasurementObservedDto, Measurement, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<MeasurementObservedDto, DateTime>>)(src => src.MeasureDateTime)))).AfterMap((Action<MeasurementObservedDto, Measurement>)((src, dest) =>
            {
                // The five samples are Flow, Speed, Dens, Queue and Psat. Because the row's
                // Accuracy is a plain double, every sample gets a non-null accuracy: the value
                // truncated toward zero, so 92.6 becomes 92, and 0 stays 0 rather than becoming
                // null.
                dest.Samples = (IList<Sample>)new List<Sample>()
                {
                  // Time, origin and accuracy are repeated in all five initializers and must be
                  // edited together.
                  new Sample()
                  {
                    // The 5 pairs with GetStep(src, 5) in the forward observed map.
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Flow,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Flow),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalObserved),
                    Accuracy = new int?((int) src.Accuracy)
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Speed,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Speed),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalObserved),
                    Accuracy = new int?((int) src.Accuracy)
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Dens,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Dens),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalObserved),
                    Accuracy = new int?((int) src.Accuracy)
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Queue,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Queue),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalObserved),
                    Accuracy = new int?((int) src.Accuracy)
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 5, src.Step_Code),
                    Value = (object) src.Psat,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Psat),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.OriginalObserved),
                    Accuracy = new int?((int) src.Accuracy)
                  }
                };
            }));
            // Builds the predicted row. The step code uses GetStep(src, 15), and Step_Index comes
            // from GetStepIndex. The reverse map stores Step_Index back as a sample parameter.
            this.CreateMap<Measurement, MeasurementPredictedDto>().ForMember<DateTime>((Expression<Func<MeasurementPredictedDto, DateTime>>)(dest => dest.MeasureDateTime), (Action<IMemberConfigurationExpression<Measurement, MeasurementPredictedDto, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<Measurement, DateTime>>)(src => src.GetLocalTime())))).ForMember<String>((Expression<Func<MeasurementPredictedDto, String>>)(dest => dest.TabellaOrariaFlow), (Action<IMemberConfigurationExpression<Measurement, MeasurementPredictedDto, String>>)(opt => opt.MapFrom<String>((Expression<Func<Measurement, String>>)(src => MeasuringMappingsExtensions.GetCorrespondingDayNameForMisticHystoricalTablesFromSamples(src))))).ForMember<int>((Expression<Func<MeasurementPredictedDto, int>>)(dest => dest.Step_Code), (Action<IMemberConfigurationExpression<Measurement, MeasurementPredictedDto, int>>)(opt => opt.MapFrom<int>((Expression<Func<Measurement, int>>)(src => MeasuringMappingsExtensions.GetStep(src, 15))))).ForMember<int>((Expression<Func<MeasurementPredictedDto, int>>)(dest => dest.Step_Index), (Action<IMemberConfigurationExpression<Measurement, MeasurementPredictedDto, int>>)(opt => opt.MapFrom<int>((Expression<Func<Measurement, int>>)(src => MeasuringMappingsExtensions.GetStepIndex(src)))));
            // Rebuilds a predicted Measurement: the timestamp is copied, then AfterMap replaces
            // Samples with four samples of origin ClusteredCountPrediction.
            this.CreateMap<MeasurementPredictedDto, Measurement>().ForMember<DateTime>((Expression<Func<Measurement, DateTime>>)(dest => dest.MeasurementTime), (Action<IMemberConfigurationExpression<MeasurementPredictedDto, Measurement, DateTime>>)(opt => opt.MapFrom<DateTime>((Expression<Func<MeasurementPredictedDto, DateTime>>)(src => src.MeasureDateTime)))).AfterMap((Action<MeasurementPredictedDto, Measurement>)((src, dest) =>
            {
                // The samples cover Flow, Speed, Dens and Flow_On_Cap, with the last stored under
                // SampleType.Psat, as in the assigned map. No accuracy is set. Each sample gets
                // its own new Parameters list holding the row's Step_Index, so the samples share
                // no list instance.
                dest.Samples = (IList<Sample>)new List<Sample>()
                {
                  // The time, origin and parameter blocks repeat across all four initializers and
                  // must be changed together.
                  new Sample()
                  {
                    // The 15 pairs with GetStep(src, 15) in the forward predicted map.
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 15, src.Step_Code),
                    Value = (object) src.Flow,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Flow),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.ClusteredCountPrediction),
                    Parameters = new List<Parameter>()
                    {
                      new Parameter()
                      {
                        // The key is the enum member's name as returned by ToString, so renaming
                        // that TimingParameter member changes the key written here.
                        Key = TimingParameter.Step_Index.ToString(),
                        Value = (object) src.Step_Index
                      }
                    }
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 15, src.Step_Code),
                    Value = (object) src.Speed,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Speed),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.ClusteredCountPrediction),
                    Parameters = new List<Parameter>()
                    {
                      new Parameter()
                      {
                        // Same Step_Index parameter as on the Flow sample, built as a fresh list
                        // for the Speed sample.
                        Key = TimingParameter.Step_Index.ToString(),
                        Value = (object) src.Step_Index
                      }
                    }
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 15, src.Step_Code),
                    Value = (object) src.Dens,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Dens),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.ClusteredCountPrediction),
                    Parameters = new List<Parameter>()
                    {
                      new Parameter()
                      {
                        // Same Step_Index parameter, repeated for the Dens sample.
                        Key = TimingParameter.Step_Index.ToString(),
                        Value = (object) src.Step_Index
                      }
                    }
                  },
                  new Sample()
                  {
                    SampleTime = MeasuringMappingsExtensions.RetriveDateTimeFromStepCode(src.MeasureDateTime, 15, src.Step_Code),
                    Value = (object) src.Flow_On_Cap,
                    Type = MeasuringMappingsExtensions.GetInfo(SampleType.Psat),
                    Origin = MeasuringMappingsExtensions.GetSource(DataSourceType.ClusteredCountPrediction),
                    Parameters = new List<Parameter>()
                    {
                      new Parameter()
                      {
                        // Same Step_Index parameter, attached to the sample that carries
                        // Flow_On_Cap under the Psat type.
                        Key = TimingParameter.Step_Index.ToString(),
                        Value = (object) src.Step_Index
                      }
                    }
                  }
                };
            }));
        }

        #endregion
    }
}
