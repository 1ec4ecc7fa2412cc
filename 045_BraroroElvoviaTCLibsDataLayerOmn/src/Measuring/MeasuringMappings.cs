/*
 * Registers AutoMapper profiles that carry traffic, environment, parking, signal-group and
 * controller-cycle readings between Omnia database rows, the Omnia DTOs and the shared
 * Measurement/Sample data model. Rows come in as System.Data.DataRow and are copied column by
 * column into DTOs. DTOs are then expanded into Sample lists or Measurement objects, each sample
 * getting a fixed SampleType and Origin. Measurements are condensed back into DTOs through Samples
 * extension methods such as GetSampleTime, GetVehicles and GetPeriod. The maps only take effect
 * once MapperConfigBase calls OnRegisterMappings while the mapper configuration is being built.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer.Adapters;
using Braroro.Elvovia.TC.Libs.DataLayer.Mapping.ValueResolver;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    /// <summary>
    /// Holds no state of its own; all behaviour lives in the map definitions created by
    /// OnRegisterMappings.
    /// </summary>
    public class MeasuringMappings : MapperConfigBase
    {
        /// <summary>
        /// Each CreateMap call below is independent, so their order does not matter; adding a
        /// member to a DTO needs a matching ForMember or a same-named source member, or AutoMapper
        /// leaves it unset.
        /// </summary>
        protected override void OnRegisterMappings()
        {
            // ViolationTypeId is always the constant 1, whatever the measurement holds; the plate
            // text and both images come from Measurement extension methods.
            CreateMap<Measurement, LprUnitViolationDto>()
                .ForMember(m => m.ViolationDatetime, opt => opt.MapFrom(src => src.GetSampleTime()))
                .ForMember(m => m.ViolationTypeId, opt => opt.MapFrom(src => 1))
                .ForMember(m => m.PlateTag, opt => opt.MapFrom(src => src.GetPlate()))
                .ForMember(m => m.PlateImg, opt => opt.MapFrom(src => src.GetPlateImg()))
                .ForMember(m => m.PlateCtxImg, opt => opt.MapFrom(src => src.GetPlateCtxImg()));

            // Mapping a DTO to List<Sample> only works through AfterMap, which adds to whatever
            // list AutoMapper hands in, so mapping onto an existing list keeps its items and
            // appends these.
            CreateMap<LprUnitViolationDto, List<Sample>>().AfterMap((src, dest) =>
            {
                // Expands one violation into exactly three samples sharing ViolationDatetime:
                // plate text, plate image and context image, each with Accuracy fixed at 100 and
                // Origin OmniaUnknownModel rather than the raw-data source used elsewhere.
                dest.AddRange(new List<Sample>()
                { new Sample { SampleTime = src.ViolationDatetime, Value = src.PlateTag, Type = SampleType.LprPlate.GetInfo(), Origin = DataSourceType.OmniaUnknownModel.GetSource(), Accuracy = 100},
                    new Sample { SampleTime = src.ViolationDatetime, Value = src.PlateImg, Type = SampleType.LprPlateImage.GetInfo(), Origin = DataSourceType.OmniaUnknownModel.GetSource(), Accuracy = 100},
                    new Sample { SampleTime = src.ViolationDatetime, Value = src.PlateCtxImg, Type = SampleType.LprPlateCfxImage.GetInfo(), Origin = DataSourceType.OmniaUnknownModel.GetSource(), Accuracy = 100}
                }
                );
            });

            // Each column is read by name through the DataRow indexer, which yields an object that
            // AutoMapper converts to the member type; a missing column name makes the indexer
            // throw.
            CreateMap<System.Data.DataRow, LprUnitViolationDto>()
                .ForMember(m => m.LprUnitId, opt => opt.MapFrom(s => s["LprUnitId"]))
                .ForMember(m => m.PlateCtxImg, opt => opt.MapFrom(s => s["PlateCtxImg"]))
                .ForMember(m => m.PlateImg, opt => opt.MapFrom(s => s["PlateImg"]))
                .ForMember(m => m.PlateTag, opt => opt.MapFrom(s => s["PlateTag"]))
                .ForMember(m => m.ViolationDatetime, opt => opt.MapFrom(s => s["ViolationDatetime"]))
                .ForMember(m => m.ViolationTypeId, opt => opt.MapFrom(s => s["ViolationTypeId"]));

            // Copies five named columns into a detector traffic DTO; renaming a database column
            // requires changing the string here.
            CreateMap<System.Data.DataRow, DetectorTrafficMeasurementDto>()
               .ForMember(m => m.DetectorID, opt => opt.MapFrom(s => s["DetectorID"]))
               .ForMember(m => m.Timestamp, opt => opt.MapFrom(s => s["Timestamp"]))
               .ForMember(m => m.TrafficData, opt => opt.MapFrom(s => s["TrafficData"]))
               .ForMember(m => m.Type, opt => opt.MapFrom(s => s["Type"]))
               .ForMember(m => m.Accuracy, opt => opt.MapFrom(s => s["Accuracy"]));

            // BeforeMap gives Type a fresh SampleTypeInfo before members are mapped; the Type
            // member is then filled by SampleTypeInfoFromDtoConverter from the DTO's Type.
            // DetectorID has no target here, so the detector identity does not travel into the
            // Sample.
            CreateMap<DetectorTrafficMeasurementDto, Sample>()
                .BeforeMap((src, dest) => { dest.Type = new SampleTypeInfo(); })
                .ForMember(m => m.SampleTime, opt => opt.MapFrom(src => src.Timestamp))
                .ForMember(m => m.Type, opt => opt.ConvertUsing(new SampleTypeInfoFromDtoConverter(), src => src.Type))
                .ForMember(m => m.Value, opt => opt.MapFrom(src => src.TrafficData))
                .ForMember(m => m.Accuracy, opt => opt.MapFrom(src => src.Accuracy))
                .ForMember(m => m.Origin, opt => opt.MapFrom(src => DataSourceType.OmniaRawDataSource.GetSource()));

            // Reverse of the map above: TrafficData takes Value through an explicit double cast,
            // and the DTO Type is produced from the nested Type.Type by SampleTypeToDtoConverter.
            CreateMap<Sample, DetectorTrafficMeasurementDto>()
               .ForMember(m => m.Timestamp, opt => opt.MapFrom(src => src.SampleTime))
               .ForMember(m => m.TrafficData, opt => opt.MapFrom(src => (double)src.Value))
               .ForMember(m => m.Type, opt => opt.ConvertUsing(new SampleTypeToDtoConverter(), src => src.Type.Type))
               .ForMember(m => m.Accuracy, opt => opt.MapFrom(src => src.Accuracy));

            // Collapses a measurement's samples into one detector row; the timestamp goes through
            // RoundToPeriod(60), whereas the station map further down uses GetSampleTime
            // unrounded.
            CreateMap<Measurement, DetectorMeasurementDto>()
               .ForMember(m => m.Timestamp, opt => opt.MapFrom(src => src.Samples.GetSampleTime().RoundToPeriod(60)))
               .ForMember(m => m.Vehicles, opt => opt.MapFrom(src => src.Samples.GetVehicles()))
               .ForMember(m => m.Speed, opt => opt.MapFrom(src => src.Samples.GetSpeed()))
               .ForMember(m => m.Occupancy, opt => opt.MapFrom(src => src.Samples.GetOccupancy()))
               .ForMember(m => m.Accuracy, opt => opt.MapFrom(src => src.Samples.GetAccuracy()));

            // Reads all eleven data-lake columns, including the optional classification id
            // ClassUid that decides how the row is expanded below.
            CreateMap<System.Data.DataRow, DataLakeMeasurementDto>()
               .ForMember(m => m.DetectorID, opt => opt.MapFrom(s => s["DetectorID"]))
               .ForMember(m => m.Period, opt => opt.MapFrom(s => s["Period"]))
               .ForMember(m => m.Timestamp, opt => opt.MapFrom(s => s["Timestamp"]))
               .ForMember(m => m.Vehicles, opt => opt.MapFrom(s => s["Vehicles"]))
               .ForMember(m => m.Speed, opt => opt.MapFrom(s => s["Speed"]))
               .ForMember(m => m.Occupancy, opt => opt.MapFrom(s => s["Occupancy"]))
               .ForMember(m => m.Accuracy, opt => opt.MapFrom(s => s["Accuracy"]))
               .ForMember(m => m.Gap, opt => opt.MapFrom(s => s["Gap"]))
               .ForMember(m => m.Headway, opt => opt.MapFrom(s => s["Headway"]))
               .ForMember(m => m.Length, opt => opt.MapFrom(s => s["Length"]))
               .ForMember(m => m.ClassUid, opt => opt.MapFrom(s => s["ClassUid"]));

            // A data-lake row becomes either an unclassified or a classified measurement.
            // IsClassified and the two AfterMaps all test the same condition, so exactly one of
            // Samples and Classifications receives data and the other is set to an empty list.
            CreateMap<DataLakeMeasurementDto, Measurement>()
               .ForMember(m => m.MeasurementTime, opt => opt.MapFrom(src => src.Timestamp))
               .ForMember(m => m.AssociatedAsset, opt => opt.MapFrom(src => src.DetectorID.ToString()))
               .ForMember(m => m.IsClassified, opt => opt.MapFrom(src => !string.IsNullOrEmpty(src.ClassUid)))
               .AfterMap((src, dest) =>
               {
                    // With empty or null ClassUid the six readings (vehicles, speed, occupancy,
                    // gap, headway, length) become six samples sharing Timestamp, Period and
                    // Accuracy. For example a row with ClassUid "" and Vehicles 12 yields
                    // Samples[0].Value 12 and no classifications.
                    dest.Samples = string.IsNullOrEmpty(src.ClassUid) ? new List<Sample>() { 
                    new Sample { SampleTime = src.Timestamp, Value = src.Vehicles, Type = SampleType.OmniaVehicleCount.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period},
                    new Sample { SampleTime = src.Timestamp, Value = src.Speed, Type = SampleType.TrafficCharacteristicSpeed.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period},
                    new Sample { SampleTime = src.Timestamp, Value = src.Occupancy, Type = SampleType.TrafficCharacteristicOccupancy.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period },
                    new Sample { SampleTime = src.Timestamp, Value = src.Gap, Type = SampleType.TrafficCharacteristicGap.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period },
                    new Sample { SampleTime = src.Timestamp, Value = src.Headway, Type = SampleType.TrafficCharacteristicHeadway.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period },
                    new Sample { SampleTime = src.Timestamp, Value = src.Length, Type = SampleType.TrafficCharacteristicLength.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period },
                    } :
                    new List<Sample>();
               })
               .AfterMap((src, dest) =>
               {
                    // With a non-empty ClassUid, say "A1", the same six samples are wrapped in a
                    // single MeasurementClassificationData whose UId is "A1", and Samples stays
                    // empty; keep this list in step with the one above when adding a reading.
                    dest.Classifications = !string.IsNullOrEmpty(src.ClassUid) ? new List<MeasurementClassificationData>() {new MeasurementClassificationData{UId = src.ClassUid, Samples = new List<Sample>() { 
                    new Sample { SampleTime = src.Timestamp, Value = src.Vehicles, Type = SampleType.OmniaVehicleCount.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period},
                    new Sample { SampleTime = src.Timestamp, Value = src.Speed, Type = SampleType.TrafficCharacteristicSpeed.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period},
                    new Sample { SampleTime = src.Timestamp, Value = src.Occupancy, Type = SampleType.TrafficCharacteristicOccupancy.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period },
                    new Sample { SampleTime = src.Timestamp, Value = src.Gap, Type = SampleType.TrafficCharacteristicGap.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period },
                    new Sample { SampleTime = src.Timestamp, Value = src.Headway, Type = SampleType.TrafficCharacteristicHeadway.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period },
                    new Sample { SampleTime = src.Timestamp, Value = src.Length, Type = SampleType.TrafficCharacteristicLength.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy, Period = src.Period },
                }} } :
                    new List<MeasurementClassificationData>();
               });

            // Environment sensor rows carry one reading per row, with its kind given by the Type
            // column rather than by separate columns.
            CreateMap<System.Data.DataRow, EnvironmentMeasurementDto>()
               .ForMember(m => m.EnvironmentSensorID, opt => opt.MapFrom(s => s["EnvironmentSensorID"]))
               .ForMember(m => m.Measure, opt => opt.MapFrom(s => s["Measure"]))
               .ForMember(m => m.MeasureTime, opt => opt.MapFrom(s => s["MeasureTime"]))
               .ForMember(m => m.Type, opt => opt.MapFrom(s => s["Type"]));

            // Measure takes Value through a nullable double cast, and Type is converted from the
            // sample's Type.Type; EnvironmentSensorID has no source here and is left for the
            // caller.
            CreateMap<Sample, EnvironmentMeasurementDto>()
                .ForMember(m => m.MeasureTime, opt => opt.MapFrom(src => src.SampleTime))
                .ForMember(m => m.Type, opt => opt.ConvertUsing(new SampleTypeToDtoConverter(), src => src.Type.Type))
                .ForMember(m => m.Measure, opt => opt.MapFrom(src => (double?)src.Value));

            // Unlike the parking-house and detector maps, no BeforeMap pre-creates Type; it comes
            // only from SampleTypeInfoFromDtoConverter. Accuracy is not mapped from this DTO.
            CreateMap<EnvironmentMeasurementDto, Sample>()
                .ForMember(m => m.SampleTime, opt => opt.MapFrom(src => src.MeasureTime))
                .ForMember(m => m.Type, opt => opt.ConvertUsing(new SampleTypeInfoFromDtoConverter(), src => src.Type))
                .ForMember(m => m.Value, opt => opt.MapFrom(src => src.Measure))
                .ForMember(m => m.Origin, opt => opt.MapFrom(src => DataSourceType.OmniaRawDataSource.GetSource()));

            // Parking-house rows have the same single-reading shape as environment rows, keyed by
            // ParkingHouseID.
            CreateMap<System.Data.DataRow, ParkingHouseMeasurementDto>()
               .ForMember(m => m.ParkingHouseID, opt => opt.MapFrom(s => s["ParkingHouseID"]))
               .ForMember(m => m.Measure, opt => opt.MapFrom(s => s["Measure"]))
               .ForMember(m => m.MeasureTime, opt => opt.MapFrom(s => s["MeasureTime"]))
               .ForMember(m => m.Type, opt => opt.MapFrom(s => s["Type"]));

            // Same shape as the environment conversion: nullable double Measure, converted Type,
            // and the parking-house id is not set from the sample.
            CreateMap<Sample, ParkingHouseMeasurementDto>()
                .ForMember(m => m.MeasureTime, opt => opt.MapFrom(src => src.SampleTime))
                .ForMember(m => m.Type, opt => opt.ConvertUsing(new SampleTypeToDtoConverter(), src => src.Type.Type))
                .ForMember(m => m.Measure, opt => opt.MapFrom(src => (double?)src.Value));

            // Mirrors the environment-to-sample map, but with the BeforeMap that gives Type a
            // fresh SampleTypeInfo before the converter assigns it.
            CreateMap<ParkingHouseMeasurementDto, Sample>()
                .BeforeMap((src, dest) => { dest.Type = new SampleTypeInfo(); })
                .ForMember(m => m.SampleTime, opt => opt.MapFrom(src => src.MeasureTime))
                .ForMember(m => m.Type, opt => opt.ConvertUsing(new SampleTypeInfoFromDtoConverter(), src => src.Type))
                .ForMember(m => m.Value, opt => opt.MapFrom(src => src.Measure))
                .ForMember(m => m.Origin, opt => opt.MapFrom(src => DataSourceType.OmniaRawDataSource.GetSource()));

            // The sign message is taken from Value by a string cast, so the sample is expected to
            // hold text rather than a number.
            CreateMap<Sample, ParkingSignMeasurementDto>()
                .ForMember(m => m.MeasureTime, opt => opt.MapFrom(src => src.SampleTime))
                .ForMember(m => m.ParkingSignMessage, opt => opt.MapFrom(src => (string)src.Value));

            // No ForMember sets Type, so the empty SampleTypeInfo created in BeforeMap is what
            // this configuration provides for the sample's type.
            CreateMap<ParkingSignMeasurementDto, Sample>()
                .BeforeMap((src, dest) => { dest.Type = new SampleTypeInfo(); })
                .ForMember(m => m.SampleTime, opt => opt.MapFrom(src => src.MeasureTime))
                .ForMember(m => m.Value, opt => opt.MapFrom(src => src.ParkingSignMessage))
                .ForMember(m => m.Origin, opt => opt.MapFrom(src => DataSourceType.OmniaRawDataSource.GetSource()));

            // Station single readings follow the same Measure, MeasureTime and Type layout as
            // environment and parking-house rows.
            CreateMap<System.Data.DataRow, StationMeasurementSingleDto>()
               .ForMember(m => m.MeasurementStationID, opt => opt.MapFrom(s => s["MeasurementStationID"]))
               .ForMember(m => m.Measure, opt => opt.MapFrom(s => s["Measure"]))
               .ForMember(m => m.MeasureTime, opt => opt.MapFrom(s => s["MeasureTime"]))
               .ForMember(m => m.Type, opt => opt.MapFrom(s => s["Type"]));

            // Same conversion as for the other single-reading DTOs; MeasurementStationID has no
            // source in Sample.
            CreateMap<Sample, StationMeasurementSingleDto>()
                .ForMember(m => m.MeasureTime, opt => opt.MapFrom(src => src.SampleTime))
                .ForMember(m => m.Type, opt => opt.ConvertUsing(new SampleTypeToDtoConverter(), src => src.Type.Type))
                .ForMember(m => m.Measure, opt => opt.MapFrom(src => (double?)src.Value));

            // No BeforeMap here; Type comes only from the converter, and Origin is the raw-data
            // source.
            CreateMap<StationMeasurementSingleDto, Sample>()
                .ForMember(m => m.SampleTime, opt => opt.MapFrom(src => src.MeasureTime))
                .ForMember(m => m.Type, opt => opt.ConvertUsing(new SampleTypeInfoFromDtoConverter(), src => src.Type))
                .ForMember(m => m.Value, opt => opt.MapFrom(src => src.Measure))
                .ForMember(m => m.Origin, opt => opt.MapFrom(src => DataSourceType.OmniaRawDataSource.GetSource()));

            // Same aggregation as the detector map but without RoundToPeriod, so the station
            // timestamp keeps its exact sample time.
            CreateMap<Measurement, StationMeasurementDto>()
               .ForMember(m => m.Timestamp, opt => opt.MapFrom(src => src.Samples.GetSampleTime()))
               .ForMember(m => m.Vehicles, opt => opt.MapFrom(src => src.Samples.GetVehicles()))
               .ForMember(m => m.Speed, opt => opt.MapFrom(src => src.Samples.GetSpeed()))
               .ForMember(m => m.Occupancy, opt => opt.MapFrom(src => src.Samples.GetOccupancy()))
               .ForMember(m => m.Accuracy, opt => opt.MapFrom(src => src.Samples.GetAccuracy()));

            // As with the violation map, the samples are appended in AfterMap onto the destination
            // list AutoMapper supplies.
            CreateMap<StationMeasurementDto, List<Sample>>()
                .AfterMap((src, dest) => {
                    // Produces three samples (vehicles, speed, occupancy) with no Period, unlike
                    // the data-lake expansion, which also sets Period and adds gap, headway and
                    // length.
                    dest.AddRange(new List<Sample>()
                    { new Sample { SampleTime = src.Timestamp, Value = src.Vehicles, Type = SampleType.OmniaVehicleCount.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy},
                    new Sample { SampleTime = src.Timestamp, Value = src.Speed, Type = SampleType.TrafficCharacteristicSpeed.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy},
                    new Sample { SampleTime = src.Timestamp, Value = src.Occupancy, Type = SampleType.TrafficCharacteristicOccupancy.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource(), Accuracy=(int?)src.Accuracy }
                    });
                });

            // The signal colour is read from the PsgSignalColor sample through
            // GetSignalGroupColorDb, and StatusTime is converted with ToLocalTime, the only map
            // here that shifts the time zone.
            CreateMap<Measurement, SignalGroupStatusMeasurementDto>()
              .ForMember(m => m.SignalGroupColorID, opt => opt.MapFrom(src => src.GetSignalGroupColorDb(SampleType.PsgSignalColor)))
              .ForMember(m => m.StatusTime, opt => opt.MapFrom(src => src.Samples.GetSampleTime().ToLocalTime()));

            // The reverse direction to a DataRow is not configured member by member; it relies
            // entirely on the MapToDataRow extension.
            CreateMap<SignalGroupStatusMeasurementDto, System.Data.DataRow>().MapToDataRow();

            CreateMap<Measurement, SignalGroupPeriodMeasurementDto>()
              .ForMember(m => m.StartGreen, opt => opt.MapFrom(src => src.IsGreen(SampleType.PsgSignalColor)))
              .ForMember(m => m.StatusTime, opt => opt.MapFrom(src => src.Samples.GetSampleTime()))
              .ForMember(m => m.Duration, opt => opt.MapFrom(src => Convert.ToDouble(src.Samples.GetPeriod(0))));

            // GetPeriod(0) feeds GreenDuration and GetPeriod(1) feeds NonGreenDuration, so the
            // samples must be ordered with green first for the split to come out right.
            CreateMap<Measurement, SignalGroupGreenSplitsMeasurementDto>()
              .ForMember(m => m.GreenDuration, opt => opt.MapFrom(src => Convert.ToDouble(src.Samples.GetPeriod(0))))
              .ForMember(m => m.NonGreenDuration, opt => opt.MapFrom(src => Convert.ToDouble(src.Samples.GetPeriod(1))))
              .ForMember(m => m.Timestamp, opt => opt.MapFrom(src => src.Samples.GetSampleTime()))
              .ForMember(m => m.Accuracy, opt => opt.MapFrom(src => src.Samples.GetAccuracy()));

            // Aggregates one classification's samples into a classified detector row; unlike the
            // station variant below, Accuracy is not mapped.
            CreateMap<MeasurementClassificationData, DetectorMeasurementClassifiedDto>()
               .ForMember(m => m.Timestamp, opt => opt.MapFrom(src => src.Samples.GetSampleTime()))
               .ForMember(m => m.Counts, opt => opt.MapFrom(src => src.Samples.GetVehicles()))
               .ForMember(m => m.Speed, opt => opt.MapFrom(src => src.Samples.GetSpeed()))
               .ForMember(m => m.Length, opt => opt.MapFrom(src => src.Samples.GetLength()))
               .ForMember(m => m.Weight, opt => opt.MapFrom(src => src.Samples.GetWeight()));

            // Same as the detector classified map plus Accuracy from GetAccuracy.
            CreateMap<MeasurementClassificationData, StationMeasurementClassifiedDto>()
              .ForMember(m => m.Timestamp, opt => opt.MapFrom(src => src.Samples.GetSampleTime()))
              .ForMember(m => m.Counts, opt => opt.MapFrom(src => src.Samples.GetVehicles()))
              .ForMember(m => m.Speed, opt => opt.MapFrom(src => src.Samples.GetSpeed()))
              .ForMember(m => m.Length, opt => opt.MapFrom(src => src.Samples.GetLength()))
              .ForMember(m => m.Weight, opt => opt.MapFrom(src => src.Samples.GetWeight()))
              .ForMember(m => m.Accuracy, opt => opt.MapFrom(src => src.Samples.GetAccuracy()));

            // Each counter is looked up by its own SampleType through GetIntValue, so the order of
            // samples in the measurement does not matter here.
            CreateMap<Measurement, ControllerCyclesMeasurementDto>()
              .ForMember(m => m.StatusTime, opt => opt.MapFrom(src => src.Samples.GetSampleTime()))
              .ForMember(m => m.CycleLen, opt => opt.MapFrom(src => src.Samples.GetIntValue(SampleType.ControllerCyclesCycleLen)))
              .ForMember(m => m.BaseCounter, opt => opt.MapFrom(src => src.Samples.GetIntValue(SampleType.ControllerCyclesCycleBaseCount)))
              .ForMember(m => m.WorkCounter, opt => opt.MapFrom(src => src.Samples.GetIntValue(SampleType.ControllerCyclesWorkingCount)))
              .ForMember(m => m.Stage, opt => opt.MapFrom(src => src.Samples.GetIntValue(SampleType.ControllerCyclesStage)));

            // Inverse of the map above, again appending through AfterMap onto the list AutoMapper
            // supplies.
            CreateMap<ControllerCyclesMeasurementDto, List<Sample>>()
                .AfterMap((src, dest) => {
                    // Emits four samples sharing StatusTime, one per counter type used by the
                    // forward map; neither Accuracy nor Period is set, so they keep the Sample
                    // defaults.
                    dest.AddRange(new List<Sample>()
                    { new Sample { SampleTime = src.StatusTime, Value = src.CycleLen, Type = SampleType.ControllerCyclesCycleLen.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource()},
                        new Sample { SampleTime = src.StatusTime, Value = src.BaseCounter, Type = SampleType.ControllerCyclesCycleBaseCount.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource()},
                        new Sample { SampleTime = src.StatusTime, Value = src.WorkCounter, Type = SampleType.ControllerCyclesWorkingCount.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource()},
                        new Sample { SampleTime = src.StatusTime, Value = src.Stage, Type = SampleType.ControllerCyclesStage.GetInfo(), Origin = DataSourceType.OmniaRawDataSource.GetSource()}
                    });
                });
        }
    }
}
