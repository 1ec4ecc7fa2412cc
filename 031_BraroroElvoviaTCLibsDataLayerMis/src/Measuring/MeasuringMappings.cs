/*
 * Registers AutoMapper type maps that move traffic measurement data between ADO.NET DataRow
 * records, a family of measurement DTOs, and the Measurement, Sample, VehicleTag and
 * MeasurementFloatingCarData models. Most DTOs get the same group: a DTO-to-row map through
 * MapToDataRow, a row-to-DTO map through MapFromDataRow(true), and a map from Measurement that
 * ignores the DTO's data members. Several DTOs also get a reverse map to Measurement. In it,
 * MeasurementTime is excluded from name matching and then filled by an AfterMap from the DTO's own
 * time member. Every registration sits in the single OnRegisterMappings override, so adding a DTO
 * means adding its maps here.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public partial class MeasuringMappings : MapperConfigBase
    {
        /// <summary>
        /// Override of the MapperConfigBase hook; the maps are plain declarations, so their order
        /// here does not affect how any single map behaves.
        /// </summary>
        protected override void OnRegisterMappings()
        {
            // DTO-to-row and row-to-DTO maps come in pairs built by the shared extension helpers
            // rather than per-member rules, so members are not listed one by one for these
            // directions.
            CreateMap<PathMeasurementHarmonizedActualDto, DataRow>()
                .MapToDataRow();

            // The argument true is passed in every row-to-DTO map in this file; keep it the same
            // when adding a new DTO so it behaves like the others.
            CreateMap<DataRow, PathMeasurementHarmonizedActualDto>()
                .MapFromDataRow(true);

            // Every member marked Ignore is left untouched by this map. It keeps its default on a
            // new DTO, or its existing value when mapping onto an existing instance. Any other
            // destination member is filled by AutoMapper's usual name matching from Measurement.
            CreateMap<Measurement, PathMeasurementHarmonizedActualDto>()
                .ForMember(m => m.Timestamp, e => e.Ignore())
                .ForMember(m => m.Date, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore())
                .ForMember(m => m.Count, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Free_Flow_T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Occupacy, e => e.Ignore())
                .ForMember(m => m.Psat, e => e.Ignore())
                .ForMember(m => m.Queue, e => e.Ignore())
                .ForMember(m => m.Gap, e => e.Ignore())
                .ForMember(m => m.Headway, e => e.Ignore())
                .ForMember(m => m.Accuracy, e => e.Ignore());

            // Same row-map pair as above, here for the harmonized DTO whose time member is
            // MeasureDateTime.
            CreateMap<MeasurementHarmonizedDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementHarmonizedDto>()
                .MapFromDataRow(true);

            // Ignores the timing and traffic-quantity members, so a DTO produced from a
            // Measurement carries none of those values through this map.
            CreateMap<Measurement, MeasurementHarmonizedDto>()
                .ForMember(m => m.MeasureDateTime, e => e.Ignore())
                .ForMember(m => m.MeasureDate, e => e.Ignore())
                .ForMember(m => m.Step_Code, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore())
                .ForMember(m => m.Count, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Occupacy, e => e.Ignore())
                .ForMember(m => m.Psat, e => e.Ignore())
                .ForMember(m => m.Queue, e => e.Ignore())
                .ForMember(m => m.Gap, e => e.Ignore())
                .ForMember(m => m.Headway, e => e.Ignore())
                .ForMember(m => m.Accuracy, e => e.Ignore());

            // MeasurementTime has no same-named DTO member, so it is marked ignored to keep
            // configuration validation from reporting it unmapped. AfterMap then copies it after
            // all other members are done. A DTO whose MeasureDateTime is t yields a Measurement
            // whose MeasurementTime is t.
            CreateMap<MeasurementHarmonizedDto, Measurement>()
                .ForMember(m => m.MeasurementTime, e => e.Ignore())
                .AfterMap((dto, model) =>
                {
                    // Runs after member mapping, so nothing later in this map overwrites the time
                    // set here.
                    model.MeasurementTime = dto.MeasureDateTime;
                });

            // Row maps for the assigned DTO follow the same helper pattern as every other DTO
            // here.
            CreateMap<MeasurementAssignedDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementAssignedDto>()
                .MapFromDataRow(true);

            // Unlike the harmonized map, this ignore list names Dens and Flow_On_Cap and leaves
            // out Count, Occupacy, Psat, Queue, Gap, Headway and Accuracy. Those left out are
            // filled by name matching, if the DTO has them.
            CreateMap<Measurement, MeasurementAssignedDto>()
                .ForMember(m => m.MeasureDateTime, e => e.Ignore())
                .ForMember(m => m.MeasureDate, e => e.Ignore())
                .ForMember(m => m.Step_Code, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Dens, e => e.Ignore())
                .ForMember(m => m.Flow_On_Cap, e => e.Ignore());

            // Same time-copy pattern as the harmonized DTO: MeasurementTime is skipped during
            // matching and set from MeasureDateTime afterwards.
            CreateMap<MeasurementAssignedDto, Measurement>()
                .ForMember(m => m.MeasurementTime, e => e.Ignore())
                .AfterMap((dto, model) =>
                {
                    model.MeasurementTime = dto.MeasureDateTime;
                });

            // Row maps for the observed DTO.
            CreateMap<MeasurementObservedDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementObservedDto>()
                .MapFromDataRow(true);

            // This DTO's ignored set also includes Data_Source, Accuracy and Flow_Accuracy
            // alongside the traffic values.
            CreateMap<Measurement, MeasurementObservedDto>()
                .ForMember(m => m.MeasureDateTime, e => e.Ignore())
                .ForMember(m => m.MeasureDate, e => e.Ignore())
                .ForMember(m => m.Step_Code, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Dens, e => e.Ignore())
                .ForMember(m => m.Queue, e => e.Ignore())
                .ForMember(m => m.Data_Source, e => e.Ignore())
                .ForMember(m => m.Accuracy, e => e.Ignore())
                .ForMember(m => m.Flow_Accuracy, e => e.Ignore())
                .ForMember(m => m.Psat, e => e.Ignore());

            // Reverse map sets MeasurementTime from MeasureDateTime in AfterMap, as for the other
            // DTOs with that member.
            CreateMap<MeasurementObservedDto, Measurement>()
                .ForMember(m => m.MeasurementTime, e => e.Ignore())
                .AfterMap((dto, model) =>
                {
                    model.MeasurementTime = dto.MeasureDateTime;
                });

            // Row maps for the predicted DTO.
            CreateMap<MeasurementPredictedDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementPredictedDto>()
                .MapFromDataRow(true);

            // Step_Index is ignored here in addition to Step_Code, so neither is taken from a
            // Measurement.
            CreateMap<Measurement, MeasurementPredictedDto>()
                .ForMember(m => m.MeasureDateTime, e => e.Ignore())
                .ForMember(m => m.MeasureDate, e => e.Ignore())
                .ForMember(m => m.Step_Code, e => e.Ignore())
                .ForMember(m => m.Step_Index, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Dens, e => e.Ignore())
                .ForMember(m => m.Flow_On_Cap, e => e.Ignore());

            // Time copy from MeasureDateTime after member mapping, matching the other reverse
            // maps.
            CreateMap<MeasurementPredictedDto, Measurement>()
                .ForMember(m => m.MeasurementTime, e => e.Ignore())
                .AfterMap((dto, model) =>
                {
                    model.MeasurementTime = dto.MeasureDateTime;
                });

            // Row maps for the mid-term predicted DTO.
            CreateMap<MeasurementMidTermPredictedDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementMidTermPredictedDto>()
                .MapFromDataRow(true);

            // Day_Index is ignored here where the predicted DTO ignores Step_Index.
            CreateMap<Measurement, MeasurementMidTermPredictedDto>()
                .ForMember(m => m.MeasureDateTime, e => e.Ignore())
                .ForMember(m => m.MeasureDate, e => e.Ignore())
                .ForMember(m => m.Step_Code, e => e.Ignore())
                .ForMember(m => m.Day_Index, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Dens, e => e.Ignore());

            // Reverse map again copies MeasureDateTime into MeasurementTime in AfterMap.
            CreateMap<MeasurementMidTermPredictedDto, Measurement>()
                .ForMember(m => m.MeasurementTime, e => e.Ignore())
                .AfterMap((dto, model) =>
                {
                    model.MeasurementTime = dto.MeasureDateTime;
                });

            // Row maps for the path DTO, whose time member is Date rather than MeasureDateTime.
            CreateMap<MeasurementPathDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementPathDto>()
                .MapFromDataRow(true);

            // Ignores the path identity, speed, travel time and step members when building this
            // DTO from a Measurement.
            CreateMap<Measurement, MeasurementPathDto>()
                .ForMember(m => m.Date, e => e.Ignore())
                .ForMember(m => m.Id_Path, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Travel_Time, e => e.Ignore())
                .ForMember(m => m.Step_Code, e => e.Ignore())
                .ForMember(m => m.Step_index, e => e.Ignore());

            // AssociatedAsset is ignored as well as MeasurementTime, so a Measurement built from
            // this DTO keeps AssociatedAsset at its default or existing value.
            CreateMap<MeasurementPathDto, Measurement>()
                .ForMember(m => m.MeasurementTime, e => e.Ignore())
                .ForMember(m => m.AssociatedAsset, e => e.Ignore())
                .AfterMap((dto, model) =>
                {
                    // The time source here is Date, not MeasureDateTime.
                    model.MeasurementTime = dto.Date;
                });

            // Row maps for the DTO that carries paths derived from arcs.
            CreateMap<MeasurementPathsFromArcsDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementPathsFromArcsDto>()
                .MapFromDataRow(true);

            // Only a DTO-to-Measurement map is registered for this DTO here. Its AfterMap takes
            // the time from StartDate.
            CreateMap<MeasurementPathsFromArcsDto, Measurement>()
                .ForMember(m => m.MeasurementTime, e => e.Ignore())
                .ForMember(m => m.AssociatedAsset, e => e.Ignore())
                .AfterMap((dto, model) =>
                {
                    model.MeasurementTime = dto.StartDate;
                });

            // This row map is built with the shared row helper, so PathID, Measure, MeasureTime
            // and Type are filled from the row like the other members.
            CreateMap<DataRow, MeasurementNetworkPathDto>()
                .MapFromDataRow(true);

            // MeasureTime, Type and Measure are all ignored, so the sample's time, type and value
            // do not reach the DTO through this map.
            CreateMap<Sample, MeasurementNetworkPathDto>()
                .ForMember(m => m.MeasureTime, e => e.Ignore())
                .ForMember(m => m.Type, e => e.Ignore())
                .ForMember(m => m.Measure, e => e.Ignore());

            // In the other direction SampleTime, Type, Value and Origin are ignored. A Sample
            // built from this DTO gets only the members that match by name.
            CreateMap<MeasurementNetworkPathDto, Sample>()
                .ForMember(m => m.SampleTime, e => e.Ignore())
                .ForMember(m => m.Type, e => e.Ignore())
                .ForMember(m => m.Value, e => e.Ignore())
                .ForMember(m => m.Origin, e => e.Ignore());

            // Row maps for the vehicle tag DTO.
            CreateMap<MeasurementVehicleTagDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementVehicleTagDto>()
                .MapFromDataRow(true);

            // Ignores the date, day name, sensor, timestamp and tag members when building this DTO
            // from a Measurement.
            CreateMap<Measurement, MeasurementVehicleTagDto>()
                .ForMember(m => m.Date, e => e.Ignore())
                .ForMember(m => m.DayName, e => e.Ignore())
                .ForMember(m => m.Guid_Sensor, e => e.Ignore())
                .ForMember(m => m.Timestamp, e => e.Ignore())
                .ForMember(m => m.Vehicle_Tag, e => e.Ignore());

            // Uid, Tag and Timestamp are ignored, so a VehicleTag produced from this DTO leaves
            // all three at their default or existing values.
            CreateMap<MeasurementVehicleTagDto, VehicleTag>()
                .ForMember(m => m.Uid, e => e.Ignore())
                .ForMember(m => m.Tag, e => e.Ignore())
                .ForMember(m => m.Timestamp, e => e.Ignore());

            // Row maps for the travel time DTO.
            CreateMap<MeasurementTravelTimeDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementTravelTimeDto>()
                .MapFromDataRow(true);

            // Ignores identifiers, timing, speed, accuracy and Reference_T_Time, so a Measurement
            // supplies none of them through this map.
            CreateMap<Measurement, MeasurementTravelTimeDto>()
                .ForMember(m => m.MeasureDateTime, e => e.Ignore())
                .ForMember(m => m.Timestamp, e => e.Ignore())
                .ForMember(m => m.Id_Path, e => e.Ignore())
                .ForMember(m => m.Id_System, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Accuracy, e => e.Ignore())
                .ForMember(m => m.Reference_T_Time, e => e.Ignore());

            // Row maps for the journey DTO.
            CreateMap<MeasurementJourneyDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementJourneyDto>()
                .MapFromDataRow(true);

            // Ignores the timestamp, step code, the Id_Zone_Org and Id_Zone_Dst members, and Flow.
            CreateMap<Measurement, MeasurementJourneyDto>()
                .ForMember(m => m.Timestamp, e => e.Ignore())
                .ForMember(m => m.Step_Code, e => e.Ignore())
                .ForMember(m => m.Id_Zone_Org, e => e.Ignore())
                .ForMember(m => m.Id_Zone_Dst, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore());

            // Row maps for the arc DTO.
            CreateMap<MeasurementArcDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementArcDto>()
                .MapFromDataRow(true);

            // The arc DTO ignores the identifier, class and traffic members, so only remaining
            // name matches are copied from a Measurement.
            CreateMap<Measurement, MeasurementArcDto>()
                .ForMember(m => m.Timestamp, e => e.Ignore())
                .ForMember(m => m.MeasureDateTime, e => e.Ignore())
                .ForMember(m => m.Id_Arc, e => e.Ignore())
                .ForMember(m => m.Id_System, e => e.Ignore())
                .ForMember(m => m.Class, e => e.Ignore())
                .ForMember(m => m.Class_Type, e => e.Ignore())
                .ForMember(m => m.Class_Num, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore())
                .ForMember(m => m.Count, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Occupacy, e => e.Ignore())
                .ForMember(m => m.Psat, e => e.Ignore())
                .ForMember(m => m.Queue, e => e.Ignore())
                .ForMember(m => m.Gap, e => e.Ignore())
                .ForMember(m => m.Headway, e => e.Ignore())
                .ForMember(m => m.Accuracy, e => e.Ignore());

            // Row maps for the lane DTO.
            CreateMap<MeasurementLaneDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementLaneDto>()
                .MapFromDataRow(true);

            // Extends the arc DTO's ignore list with LaneNumber, Length and the standard deviation
            // members. Each of these stays untouched when mapping from a Measurement.
            CreateMap<Measurement, MeasurementLaneDto>()
                .ForMember(m => m.Timestamp, e => e.Ignore())
                .ForMember(m => m.MeasureDateTime, e => e.Ignore())
                .ForMember(m => m.Id_Arc, e => e.Ignore())
                .ForMember(m => m.Id_System, e => e.Ignore())
                .ForMember(m => m.LaneNumber, e => e.Ignore())
                .ForMember(m => m.Class, e => e.Ignore())
                .ForMember(m => m.Class_Type, e => e.Ignore())
                .ForMember(m => m.Class_Num, e => e.Ignore())
                .ForMember(m => m.Flow, e => e.Ignore())
                .ForMember(m => m.Count, e => e.Ignore())
                .ForMember(m => m.T_Time, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Occupacy, e => e.Ignore())
                .ForMember(m => m.Psat, e => e.Ignore())
                .ForMember(m => m.Queue, e => e.Ignore())
                .ForMember(m => m.Gap, e => e.Ignore())
                .ForMember(m => m.Headway, e => e.Ignore())
                .ForMember(m => m.Accuracy, e => e.Ignore())
                .ForMember(m => m.Length, e => e.Ignore())
                .ForMember(m => m.Std_dev_flow, e => e.Ignore())
                .ForMember(m => m.Std_dev_t_time, e => e.Ignore())
                .ForMember(m => m.Std_dev_speed, e => e.Ignore())
                .ForMember(m => m.Std_dev_occupancy, e => e.Ignore())
                .ForMember(m => m.Std_dev_gap, e => e.Ignore())
                .ForMember(m => m.Std_dev_length, e => e.Ignore());

            // Row maps for the floating car data DTO.
            CreateMap<MeasurementFloatingCarDataDto, DataRow>()
                .MapToDataRow();

            CreateMap<DataRow, MeasurementFloatingCarDataDto>()
                .MapFromDataRow(true);

            // These two maps have no member configuration, so every member in both directions is
            // copied by AutoMapper's name matching alone.
            CreateMap<MeasurementFloatingCarData, MeasurementFloatingCarDataDto>();
            CreateMap<MeasurementFloatingCarDataDto, MeasurementFloatingCarData>();

            // Ignores every listed position, motion, event and vehicle member. Only members
            // outside this list are filled from a Measurement.
            CreateMap<Measurement, MeasurementFloatingCarDataDto>()
                .ForMember(m => m.Veh, e => e.Ignore())
                .ForMember(m => m.Timestamp, e => e.Ignore())
                .ForMember(m => m.Lat, e => e.Ignore())
                .ForMember(m => m.Lng, e => e.Ignore())
                .ForMember(m => m.Alt, e => e.Ignore())
                .ForMember(m => m.Bearing, e => e.Ignore())
                .ForMember(m => m.Speed, e => e.Ignore())
                .ForMember(m => m.Hdop, e => e.Ignore())
                .ForMember(m => m.Tracking_distance, e => e.Ignore())
                .ForMember(m => m.Global_distance, e => e.Ignore())
                .ForMember(m => m.Event, e => e.Ignore())
                .ForMember(m => m.Tracking_type, e => e.Ignore())
                .ForMember(m => m.Vehicle_type, e => e.Ignore())
                .ForMember(m => m.Vehicle_information, e => e.Ignore());
        }
    }
}
