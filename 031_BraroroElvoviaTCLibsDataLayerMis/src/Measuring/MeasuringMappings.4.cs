/*
 * Registers AutoMapper maps between the domain Measurement and Sample types and the DTOs used for
 * Mistic tables, path and arc rows, network query rows and vehicle tags. Every map is declared in
 * the constructor, so they all exist as soon as the configuration is built. The DTO-to-Measurement
 * maps fill a few members directly and then rebuild Samples in AfterMap, so one flat row becomes
 * several typed samples. Mistic rows use a step size of 60 and path rows a step size of 5 when
 * converting step codes.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.Mapping.ValueResolver;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// CreateMap is called on the base type, so constructing this class is what registers the maps;
    /// nothing here maps data by itself.
    /// </summary>
    public class MeasuringMappings : MapperConfigBase
    {
        public MeasuringMappings()
        {
            // Step_Index is the whole-day gap between the sample date and the local measurement
            // date, cast to int. For example, a sample dated the day after the local date gives 1,
            // and the same day gives 0.
            CreateMap<Measurement, MeasurementMidTermPredictedDto> ()
                .ForMember(opt => opt.Measure_date, bind =>bind.MapFrom(src => src.GetLocalTime()))
                .ForMember(opt => opt.Day, bind => bind.MapFrom(src => src.GetCorrespondingDayNameForMisticHystoricalTablesFromSamples()))
                .ForMember(opt => opt.Step_Code, bind => bind.MapFrom(src => src.GetStep(60)))
                .ForMember(opt => opt.Step_Index, bind => bind.MapFrom(src => (int)((src.GetSampleTime()).Date.Subtract(src.GetLocalTime().Date).TotalDays)));


            // Only MeasurementTime is mapped explicitly; other members follow AutoMapper's name
            // matching before AfterMap runs.
            CreateMap<MeasurementMidTermPredictedDto, Measurement>()
                .ForMember(opt => opt.MeasurementTime, bind =>bind.MapFrom(src=>src.MeasureDateTime))
                .AfterMap((src, dest) =>
                {
                    // AfterMap runs after member mapping, so this list replaces any Samples set
                    // earlier. The flow, speed and density samples all get the same time, computed
                    // from MeasureDateTime and Step_Code with step 60, and all are tagged with the
                    // Mistic source.
                    dest.Samples = new List<Sample>()
                    {
                        new Sample(){SampleTime=src.MeasureDateTime.RetriveDateTimeFromStepCode(60,src.Step_Code),Value= src.Flow,Type= SampleType.TrafficFlow.GetInfo(), Origin=DataSourceType.Mistic.GetSource()},
                        new Sample(){SampleTime=src.MeasureDateTime.RetriveDateTimeFromStepCode(60,src.Step_Code),Value= src.Speed,Type= SampleType.Speed.GetInfo(), Origin=DataSourceType.Mistic.GetSource()},
                        new Sample(){SampleTime=src.MeasureDateTime.RetriveDateTimeFromStepCode(60,src.Step_Code),Value= src.Dens,Type= SampleType.Density.GetInfo(), Origin=DataSourceType.Mistic.GetSource()},

                    };
                });

            // int.Parse throws when AssociatedAsset is null or not numeric text, so the whole
            // mapping fails for such measurements.
            CreateMap<Measurement, MeasurementPathDto>()
                .ForMember(opt => opt.Date, bind => bind.MapFrom(src => src.MeasurementTime))
                .ForMember(opt => opt.IdLoop, bind => bind.MapFrom(src => int.Parse(src.AssociatedAsset)))
                ;
            // When AssociatedAsset is null, Id_Path is used as text. This matches the reverse map,
            // which parses AssociatedAsset back into IdLoop.
            CreateMap<MeasurementPathDto, Measurement>()
                .ForMember(opt => opt.MeasurementTime, bind => bind.MapFrom(src => src.Date))
                .ForMember(opt => opt.AssociatedAsset, bind => bind.MapFrom(src => src.AssociatedAsset ?? src.Id_Path.ToString()))
                .AfterMap((src, dest) =>
                {
                    // Five samples share one time, derived from Date and Step_Code with step 5. A
                    // null Speed or Travel_Time becomes -5; for example, Speed null gives a speed
                    // sample with Value -5. Step_Code and Step_index are also kept as sample
                    // values.
                    dest.Samples = new List<Sample>()
                    {
                        new Sample(){SampleTime=src.Date.RetriveDateTimeFromStepCode(5, src.Step_Code),Value= src.Speed ?? -5, Type= SampleType.Speed.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},
                        new Sample(){SampleTime=src.Date.RetriveDateTimeFromStepCode(5, src.Step_Code),Value= src.Travel_Time ?? -5, Type= SampleType.TravelTime.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},
                        new Sample(){SampleTime=src.Date.RetriveDateTimeFromStepCode(5, src.Step_Code),Value= src.Step_Code, Type= SampleType.Step_Code.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},
                        new Sample(){SampleTime=src.Date.RetriveDateTimeFromStepCode(5, src.Step_Code),Value= src.Length, Type= SampleType.Length.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},
                        new Sample(){SampleTime=src.Date.RetriveDateTimeFromStepCode(5, src.Step_Code),Value= src.Step_index, Type=SampleType.Step_Index.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},

                    };
                });




            // Arc-based path rows keep the path id as the asset and StartDate as the time, with no
            // step-code conversion.
            CreateMap<MeasurementPathsFromArcsDto, Measurement>()
                .ForMember(opt => opt.MeasurementTime, bind => bind.MapFrom(src => src.StartDate))
                .ForMember(opt => opt.AssociatedAsset, bind => bind.MapFrom(src => src.IdPath.ToString()))
                .AfterMap((src, dest) =>
                {
                    // StartDate is used as is for every sample, and null speed or travel time
                    // again becomes -5. ArcOrder and IdArc are stored as Step_Order and IdOrigin
                    // samples so the arc position survives the flattening.
                    dest.Samples = new List<Sample>()
                    {
                        new Sample(){SampleTime=src.StartDate,Value= src.Speed ?? -5, Type= SampleType.Speed.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},
                        new Sample(){SampleTime=src.StartDate,Value= src.TravelTime ?? -5, Type= SampleType.TravelTime.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},
                        new Sample(){SampleTime=src.StartDate,Value= src.StepCode, Type= SampleType.Step_Code.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},
                        new Sample(){SampleTime=src.StartDate,Value= src.ArcOrder, Type= SampleType.Step_Order.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},
                        new Sample(){SampleTime=src.StartDate,Value= src.IdArc, Type= SampleType.IdOrigin.GetInfo(), Origin=DataSourceType.OmniaOnLine.GetSource()},

                    };
                });


            #region NetworkMeasurements

            // Bind DataTable Path Stat Query Column names to a class
            CreateMap<DataRow, MeasurementNetworkPathDto>()
                .ForMember(o => o.Id_Path, opt => opt.MapFrom(s => s["PathID"]))
                .ForMember(o => o.Measure, opt => opt.MapFrom(s => s["Measure"]))
                .ForMember(o => o.MeasureTime, opt => opt.MapFrom(s => s["MeasureTime"]))
                .ForMember(o => o.Type, opt => opt.MapFrom(s => s["Type"]))
                ;

            // Bind the class to a Sample class to store in local DB
            CreateMap<MeasurementNetworkPathDto, Sample>()
                .ForMember(opt => opt.SampleTime, opt => opt.MapFrom(src => src.MeasureTime))
                .ForMember(opt => opt.Type, opt => opt.ConvertUsing<SampleTypeInfoFromDtoConverter, string>(src => src.Type))
                .ForMember(opt => opt.Value, opt => opt.MapFrom(src => src.Measure))
                .ForMember(opt => opt.Origin, opt => opt.MapFrom(src => DataSourceType.OnboardSDK.GetSource()))
                ;
            // Transform the sample data to Measurement data.
            // To be use against a MeasurementNewtorkPathsDto
            CreateMap<Sample, MeasurementNetworkPathDto>()
                .ForMember(opt => opt.MeasureTime, opt => opt.MapFrom(src => src.SampleTime))
                .ForMember(opt => opt.Type, opt => opt.ConvertUsing<SampleTypeToDtoConverter, SampleType>(src => src.Type.Type))
                .ForMember(opt => opt.Measure, opt => opt.MapFrom(src => (double)src.Value))
                ;

            #endregion


            #region  DUPLICATE

            // ToUniversalTime leaves a UTC timestamp unchanged and treats Local or Unspecified
            // kinds as local time, so the stored Timestamp is UTC only if the DTO's kind is set
            // correctly.
            CreateMap<MeasurementVehicleTagDto, VehicleTag>()
                .ForMember(opt => opt.Guid, bind => bind.MapFrom(src => src.Guid_Sensor))
                .ForMember(opt => opt.Id_Vehicle, bind => bind.MapFrom(src => src.Vehicle_Tag))
                .ForMember(opt => opt.Timestamp, bind => bind.MapFrom(src => src.Timestamp.ToUniversalTime()))
                ;

            // Measure_date comes from MeasurementTime converted to local time, not from
            // GetLocalTime. Step_Index is left as the double TotalDays; because both sides are
            // truncated to dates, it is still a whole number.
            CreateMap<Measurement, MeasurementVehicleTagDto>()
                .ForMember(opt => opt.Measure_date, bind => bind.MapFrom(src => src.MeasurementTime.ToLocalTime()))
                .ForMember(opt => opt.Day, bind => bind.MapFrom(src => src.GetCorrespondingDayNameForMisticHystoricalTablesFromSamples()))
                .ForMember(opt => opt.Id_Sensor, bind => bind.MapFrom(src => src.AssociatedAsset))
                .ForMember(opt => opt.Step_Index, bind => bind.MapFrom(src => (((src.GetSampleTime()).Date.Subtract(src.GetLocalTime().Date).TotalDays))))
                ;

            // Step_Index here counts days from the local date of MeasurementTime. For example, a
            // measurement at 23:00 local with a sample at 00:30 the next day gives 1. The id,
            // system id and accuracy come from Measurement helper methods.
            CreateMap<Measurement, MeasurementTravelTimeDto>()
                .ForMember(opt => opt.Measure_date, bind => bind.MapFrom(src => src.MeasurementTime.ToLocalTime()))
                .ForMember(opt => opt.Step_Index, bind => bind.MapFrom(src =>(((src.GetSampleTime()).Date.Subtract(src.MeasurementTime.ToLocalTime().Date).TotalDays))))
                .ForMember(opt => opt.System_Id, bind => bind.MapFrom(src => src.GetId()))
                .ForMember(opt => opt.System_Uid, bind => bind.MapFrom(src => src.GetSystemId()))
                .ForMember(opt => opt.Accuracy, bind => bind.MapFrom(src => src.GetAccuracy()))
                ;


            // The DTO's MeasurementTime comes from the sample time in local time, not from the
            // measurement's own MeasurementTime. Step_Code uses the same step-60 call as the
            // mid-term map.
            CreateMap<Measurement, MeasurementJourneyDto>()
                .ForMember(opt => opt.MeasurementTime, bind => bind.MapFrom(src => src.GetSampleTime().ToLocalTime()))
                .ForMember(opt => opt.Step_Code, bind => bind.MapFrom(src => src.GetStep(60)))
                .ForMember(opt => opt.ZoneOrigId, bind => bind.MapFrom(src => src.GetZoneOrigId()))
                .ForMember(opt => opt.ZoneDestId, bind => bind.MapFrom(src => src.GetZoneDestId()))
                ;

            // Only Measure_date is set explicitly; AutoMapper fills the remaining arc DTO members
            // by matching names.
            CreateMap<Measurement, MeasurementArcDto>()
                .ForMember(opt => opt.Measure_date, bind => bind.MapFrom(src => src.MeasurementTime.ToLocalTime()))
                ;

            #endregion
        }
    }
}
