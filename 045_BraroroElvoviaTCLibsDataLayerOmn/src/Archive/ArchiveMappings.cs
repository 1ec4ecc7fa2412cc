/*
 * Registers the object-to-object maps that the archive data layer uses to convert database rows,
 * device DTOs and the shared Asset model. Each device kind gets up to three maps: a DataRow-to-DTO
 * map, a DTO-to-Asset map built by CreateAssetFromDtoMap, and an Asset-to-DTO map built by
 * CreateDtoFromAssetMap. The Asset-to-DTO maps also pull individual DTO properties out of the
 * asset's parameter collection. Assets that belong to a traffic light controller, detection unit
 * or measurement station store those links as associated assets under fixed string keys; the
 * reverse maps read the same keys back. When a numeric link id is missing, the injected status map
 * is queried at mapping time to resolve it from the linked asset's Uid.
 */
using System.ComponentModel;
using AutoMapper;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using Braroro.Elvovia.TC.Libs.Abstractions;
using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Geography;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Tunnel;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Intersection;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Vehicle;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Mappings configurations of status data access
    /// </summary>
    public class ArchiveMappings : MapperConfigBase
    {
        #region Fields
        /// <summary>
        /// Lookup used inside the AfterMap callbacks to turn an associated asset Uid into that
        /// asset's numeric Id. The lambdas only capture it, so it is read when a map runs, not when
        /// the maps are registered.
        /// </summary>
        private readonly IStatusMap statusMap;
        #endregion

        #region C'tor
        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveMappings"/> class.
        /// </summary>
        /// <param name="statusMap"></param>
        public ArchiveMappings(IStatusMap statusMap)
        {
            // The constructor rejects a null status map, so the AfterMap callbacks can dereference
            // it without a check.
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
        }
        #endregion

        #region MapperConfigBase
        /// <summary>
        /// <see cref="MapperConfigBase.OnRegisterMappings"/>
        /// </summary>
        protected override void OnRegisterMappings()
        {
            #region Class
            // The class DTO is mapped in both directions. A row can be read into the DTO, and the
            // DTO can be written back into a DataRow.
            CreateMap<DataRow, ClassifiedClassesBaseDto>().MapFromDataRow(true);
            CreateMap<ClassifiedClassesBaseDto, DataRow>().MapToDataRow();

            #endregion

            #region Devices
            #region DeviceParameters
            // Device parameters are likewise mapped in both directions between a DataRow and
            // DeviceParameterDto.
            CreateMap<DeviceParameterDto, DataRow>().MapToDataRow();
            CreateMap<DataRow, DeviceParameterDto>().MapFromDataRow(true);

            // Renames the asset's Key/Value pair to the DTO's ParameterKey/ParameterValue, so an
            // asset parameter can be stored as a device parameter row.
            CreateMap<AssetParameter, DeviceParameterDto>()
                .ForMember(m => m.ParameterKey, opt => opt.MapFrom(src => src.Key))
                .ForMember(m => m.ParameterValue, opt => opt.MapFrom(src => src.Value));
            // Builds an asset parameter from a detector class detail row. The row's Guid becomes
            // the parameter key and its Value becomes the parameter value.
            CreateMap<Detector.ClassifiedClassesDetailsDetectorsDto, AssetParameter>()
                .ForMember(m => m.Key, opt => opt.MapFrom(src => src.Guid))
                .ForMember(m => m.Value, opt => opt.MapFrom(src => src.Value));
            #endregion DeviceParameters

            #region Tunnels
            // From here on, each device kind follows the same pattern: a row map, an asset map
            // tagged with its AssetType, and a reverse map. In the reverse map, each
            // MapFromParameter line names a DTO property that is filled from the asset's
            // parameters, because the shared reverse map ignores Parameters.
            CreateMap<DataRow, TunnelDto>().MapFromDataRow(true);

            CreateAssetFromDtoMap<TunnelDto>(AssetType.Tunnel);
            CreateDtoFromAssetMap<TunnelDto>()
               .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
               .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter());
            #endregion

            #region Cameras
            CreateMap<DataRow, CameraDto>().MapFromDataRow(true);

            // Cameras are stored as the CCTVUnit asset type. The reverse map needs no type,
            // because Asset-to-DTO maps do not read Type.
            CreateAssetFromDtoMap<CameraDto>(AssetType.CCTVUnit);

            CreateDtoFromAssetMap<CameraDto>()
                .ForMember(m => m.IP, opt => opt.MapFromParameter())
                .ForMember(m => m.Url, opt => opt.MapFromParameter())
                .ForMember(m => m.Height, opt => opt.MapFromParameter())
                .ForMember(m => m.Ptz, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.CameraSource, opt => opt.MapFromParameter())
                .ForMember(m => m.LockedUserId, opt => opt.MapFromParameter())
                .ForMember(m => m.GuiId, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter());
            #endregion

            #region Controllers
            CreateMap<DataRow, ControllerDto>().MapFromDataRow(true);

            // The reverse map below lists the controller-specific members that are filled from
            // parameters, including RoadsideUnitId and IntersectionDescription.
            CreateAssetFromDtoMap<ControllerDto>(AssetType.Controller);

            CreateDtoFromAssetMap<ControllerDto>()
                .ForMember(m => m.RoadsideUnitId, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter())
                .ForMember(m => m.IntersectionDescription, opt => opt.MapFromParameter());

            #endregion

            #region DetectionUnits
            CreateMap<DataRow, DetectionUnitDto>().MapFromDataRow(true);

            CreateAssetFromDtoMap<DetectionUnitDto>(AssetType.DetectionUnit);

            CreateDtoFromAssetMap<DetectionUnitDto>()
                .ForMember(m => m.ParameterId, opt => opt.MapFromParameter())
                .ForMember(m => m.IntersectionId, opt => opt.MapFromParameter())
                .ForMember(m => m.ConnectionParams, opt => opt.MapFromParameter())
                .ForMember(m => m.CameraId, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter());
            #endregion

            #region Detectors
            CreateMap<DataRow, DetectorDto>().MapFromDataRow(true);
            CreateMap<DataRow, ClassifiedClassesDetectorsDto>().MapFromDataRow(true);
            CreateMap<DataRow, Detector.ClassifiedClassesDetailsDetectorsDto>().MapFromDataRow(true);

            // Each AfterMap records one link under a fixed key. These keys must match, letter for
            // letter, the keys that the reverse map below passes to ContainsKey. Otherwise the
            // Uids would not round-trip.
            CreateAssetFromDtoMap<DetectorDto>(AssetType.Detector)
                .AfterMap((src, dest) => dest.AddAssociatedAsset("TrafficLightController", src.ControllerUid))
                .AfterMap((src, dest) => dest.AddAssociatedAsset("DetectionUnit", src.DetectionUnitUid))
                .AfterMap((src, dest) => dest.AddAssociatedAsset("TrafficMeasurementStation", src.MeasurementStationUid));

            // The reverse detector map runs in two phases. The ForMember rules first fill ids from
            // parameters and Uids from the first entry of each associated-asset list, or null when
            // the key is absent. The AfterMap steps then run and can see those Uids.
            // MaintenanceCode uses GetMaintenanceCode, so it falls back to ProgressId.
            CreateDtoFromAssetMap<DetectorDto>()
                .ForMember(m => m.ControllerId, opt => opt.MapFromParameter())
                .ForMember(m => m.ProgressId, opt => opt.MapFromParameter())
                .ForMember(m => m.MaintenanceCode, opt => opt.MapFrom(src => GetMaintenanceCode(src)))
                .ForMember(m => m.MeasurementStationId, opt => opt.MapFromParameter())
                .ForMember(m => m.DetectionUnitId, opt => opt.MapFromParameter())
                .ForMember(m => m.ParkingHouseId, opt => opt.MapFromParameter())
                .ForMember(m => m.TimeResolution, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter())
                .ForMember(m => m.ControllerUid, opt =>
                    opt.MapFrom(src => src.AssociatedAssets.ContainsKey("TrafficLightController") ? src.AssociatedAssets["TrafficLightController"].First() : null))
                .ForMember(m => m.DetectionUnitUid, opt =>
                    opt.MapFrom(src => src.AssociatedAssets.ContainsKey("DetectionUnit") ? src.AssociatedAssets["DetectionUnit"].First() : null))
                .ForMember(m => m.MeasurementStationUid, opt =>
                    opt.MapFrom(src => src.AssociatedAssets.ContainsKey("TrafficMeasurementStation") ? src.AssociatedAssets["TrafficMeasurementStation"].First() : null))
                .AfterMap((src, dest) =>
                {
                    // The id is read first so the expression below can decide whether a lookup is
                    // needed at all.
                    var controllerId = dest.ControllerId;
                    // Three cases apply. If the parameter already gave ControllerId a value (for
                    // example 12), that value is kept. If there is no id and no ControllerUid, the
                    // id stays null. If there is no id but a Uid exists, the status map supplies
                    // that asset's Id, or null when Get returns null. So a stored id always wins
                    // over the lookup.
                    dest.ControllerId = controllerId.HasValue ? dest.ControllerId
                        : dest.ControllerUid == null ? dest.ControllerId : statusMap.Asset.Get(dest.ControllerUid)?.Id;
                })
                .AfterMap((src, dest) =>
                {
                    // The same three-way rule is applied to the detection unit: a stored id is
                    // kept, a missing Uid leaves the id unset, and otherwise the id is resolved
                    // through the status map.
                    var detectionUnitId = dest.DetectionUnitId;
                    dest.DetectionUnitId = detectionUnitId.HasValue ? dest.DetectionUnitId
                        : dest.DetectionUnitUid == null ? dest.DetectionUnitId : statusMap.Asset.Get(dest.DetectionUnitUid)?.Id;
                })
                .AfterMap((src, dest) =>
                {
                    // The same rule is applied to the measurement station link, with the same
                    // three outcomes.
                    var measurementStationId = dest.MeasurementStationId;
                    dest.MeasurementStationId = measurementStationId.HasValue ? dest.MeasurementStationId
                        : dest.MeasurementStationUid == null ? dest.MeasurementStationId : statusMap.Asset.Get(dest.MeasurementStationUid)?.Id;
                });
            #endregion


            #region EnvironmentSensors
            CreateMap<DataRow, EnvironmentSensorDto>().MapFromDataRow(true);

            // Environment sensors use only the shared asset fields, plus the timeout and the
            // diagnostic flag taken from parameters.
            CreateAssetFromDtoMap<EnvironmentSensorDto>(AssetType.EnvironmentSensor);
            CreateDtoFromAssetMap<EnvironmentSensorDto>()
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter());

            #endregion

            #region Intersections
            CreateMap<DataRow, IntersectionDto>().MapFromDataRow(true);

            // Intersections are converted without any associated-asset links. Their ControllerId
            // comes only from the parameter map below.
            CreateAssetFromDtoMap<IntersectionDto>(AssetType.Intersection);

            CreateDtoFromAssetMap<IntersectionDto>()
                .ForMember(m => m.ControllerId, opt => opt.MapFromParameter())
                .ForMember(m => m.MaintenanceAreaId, opt => opt.MapFromParameter())
                .ForMember(m => m.ProgressId, opt => opt.MapFromParameter());
            #endregion

            #region LprUnits
            CreateMap<DataRow, LprUnitDto>().MapFromDataRow(true);


            // LPR units are stored as the LicensePlateReader asset type.
            CreateAssetFromDtoMap<LprUnitDto>(AssetType.LicensePlateReader);

            CreateDtoFromAssetMap<LprUnitDto>()
                .ForMember(m => m.IP, opt => opt.MapFromParameter())
                .ForMember(m => m.Url, opt => opt.MapFromParameter())
                .ForMember(m => m.GuiId, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter());
            #endregion

            #region MeasurementStations
            CreateMap<DataRow, MeasurementStationDto>().MapFromDataRow(true);

            // Measurement stations map road, camera, parameter and arc ids from parameters. Their
            // reverse map has no timeout or diagnostic-flag members.
            CreateAssetFromDtoMap<MeasurementStationDto>(AssetType.TrafficMeasurementStation);
            CreateDtoFromAssetMap<MeasurementStationDto>()
                .ForMember(m => m.RoadId, opt => opt.MapFromParameter())
                .ForMember(m => m.CameraId, opt => opt.MapFromParameter())
                .ForMember(m => m.ParameterId, opt => opt.MapFromParameter())
                .ForMember(m => m.ArcId, opt => opt.MapFromParameter());
            #endregion

            #region ParkingHouses
            CreateMap<DataRow, ParkingHouseDto>().MapFromDataRow(true);

            // Parking houses carry their place counts as asset parameters, and the reverse map
            // below reads them back into the DTO.
            CreateAssetFromDtoMap<ParkingHouseDto>(AssetType.ParkingHouse);

            CreateDtoFromAssetMap<ParkingHouseDto>()
                .ForMember(m => m.TotalPlaces, opt => opt.MapFromParameter())
                .ForMember(m => m.ReservedPlaces, opt => opt.MapFromParameter())
                .ForMember(m => m.NotReservedPlaces, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter());
            #endregion

            #region ParkingSigns
            CreateMap<DataRow, ParkingSignDto>().MapFromDataRow(true);

            // Parking signs carry their image name, display ID and text period as parameters.
            CreateAssetFromDtoMap<ParkingSignDto>(AssetType.ParkingSign);

            CreateDtoFromAssetMap<ParkingSignDto>()
                .ForMember(m => m.ParkingSignImageName, opt => opt.MapFromParameter())
                .ForMember(m => m.ParkingSignDisplayID, opt => opt.MapFromParameter())
                .ForMember(m => m.TextPeriod, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter());
            #endregion

            #region Stages
            CreateMap<DataRow, StageDto>().MapFromDataRow(true);

            // Stages link to their controller under the same "TrafficLightController" key that
            // detectors use.
            CreateAssetFromDtoMap<StageDto>(AssetType.Stage)
                .AfterMap((src, dest) => dest.AddAssociatedAsset("TrafficLightController", src.ControllerUid));

            // This follows the detector pattern for the controller only. The Uid comes from the
            // first associated controller entry, and the AfterMap resolves ControllerId through
            // the status map when no parameter supplied it.
            CreateDtoFromAssetMap<StageDto>()
                .ForMember(m => m.ControllerId, opt => opt.MapFromParameter())
                .ForMember(m => m.ProgressId, opt => opt.MapFromParameter())
                .ForMember(m => m.ControllerUid, opt =>
                    opt.MapFrom(src => src.AssociatedAssets.ContainsKey("TrafficLightController") ? src.AssociatedAssets["TrafficLightController"].First() : null))
                .AfterMap((src, dest) =>
                {
                    // A ControllerId already taken from parameters keeps precedence over the Uid
                    // lookup.
                    var controllerId = dest.ControllerId;
                    dest.ControllerId = controllerId.HasValue ? dest.ControllerId
                        : dest.ControllerUid == null ? dest.ControllerId : statusMap.Asset.Get(dest.ControllerUid)?.Id;
                });
            #endregion

            #region SignalGroups
            CreateMap<DataRow, SignalGroupDto>().MapFromDataRow(true);

            // Signal groups record their controller link the same way as stages.
            CreateAssetFromDtoMap<SignalGroupDto>(AssetType.SignalGroup)
                .AfterMap((src, dest) => dest.AddAssociatedAsset("TrafficLightController", src.ControllerUid));

            // The signal group reverse map adds MaintenanceCode through GetMaintenanceCode and
            // ObjectPriorityId from parameters. Its AfterMap steps run in the order written, so
            // ControllerId is resolved before the text fallbacks are applied.
            CreateDtoFromAssetMap<SignalGroupDto>()
                .ForMember(m => m.ControllerId, opt => opt.MapFromParameter())
                .ForMember(m => m.MaintenanceCode, opt => opt.MapFrom(src => GetMaintenanceCode(src)))
                .ForMember(m => m.ObjectPriorityId, opt => opt.MapFromParameter())
                .ForMember(m => m.ProgressId, opt => opt.MapFromParameter())
                .ForMember(m => m.ControllerUid, opt =>
                    opt.MapFrom(src => src.AssociatedAssets.ContainsKey("TrafficLightController") ? src.AssociatedAssets["TrafficLightController"].First() : null))
                .AfterMap((src, dest) =>
                {
                    // The same id-first, then Uid-lookup rule as for stages is applied to the
                    // controller.
                    var controllerId = dest.ControllerId;
                    dest.ControllerId = controllerId.HasValue ? dest.ControllerId
                        : dest.ControllerUid == null ? dest.ControllerId : statusMap.Asset.Get(dest.ControllerUid)?.Id;
                })
                .AfterMap((src, dest) => dest.Description = dest.Description.ReplaceNullOrEmpty(dest.ProgressId.ToString()))
                .AfterMap((src, dest) => dest.ExternalCode = dest.ExternalCode.ReplaceNullOrEmpty(dest.ProgressId.ToString()));

            #endregion

            #region Systems
            // System rows map into SystemDto like every other device DTO.
            CreateMap<DataRow, SystemDto>().MapFromDataRow(true);

            // System assets still get Category Device from the shared asset map.
            CreateAssetFromDtoMap<SystemDto>(AssetType.System);

            // Only the common members from CreateDtoFromAssetMap apply to systems, and no
            // parameter-backed properties are added.
            CreateDtoFromAssetMap<SystemDto>();
            #endregion

            #region VariableMessageSigns
            CreateMap<DataRow, VariableMessageSignDto>().MapFromDataRow(true);

            // Variable message signs keep the panel size and URL in asset parameters.
            CreateAssetFromDtoMap<VariableMessageSignDto>(AssetType.VariableMessageSign);

            CreateDtoFromAssetMap<VariableMessageSignDto>()
                .ForMember(m => m.PanelWidth, opt => opt.MapFromParameter())
                .ForMember(m => m.PanelHeight, opt => opt.MapFromParameter())
                .ForMember(m => m.PanelURL, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter());

            #endregion

            #region VideoBasedIncidentDetectors
            CreateMap<DataRow, VideoBasedIncidentDetectorDto>().MapFromDataRow(true);

            // Video-based incident detectors read IP, Url, camera, arc and GUI ids from
            // parameters.
            CreateAssetFromDtoMap<VideoBasedIncidentDetectorDto>(AssetType.VideoBasedIncidentDetector);

            CreateDtoFromAssetMap<VideoBasedIncidentDetectorDto>()
                .ForMember(m => m.IP, opt => opt.MapFromParameter())
                .ForMember(m => m.Url, opt => opt.MapFromParameter())
                .ForMember(m => m.CameraId, opt => opt.MapFromParameter())
                .ForMember(m => m.ArcId, opt => opt.MapFromParameter())
                .ForMember(m => m.CommunicationsTimeout, opt => opt.MapFromParameter())
                .ForMember(m => m.DisabledDiagnosticStatusValidation, opt => opt.MapFromParameter())
                .ForMember(m => m.GuiId, opt => opt.MapFromParameter());

            #endregion

            #region Vehicles
            CreateMap<DataRow, VehicleDto>().MapFromDataRow(true);

            // Vehicles add only AuthorizationEnd from parameters on the way back to the DTO.
            CreateAssetFromDtoMap<VehicleDto>(AssetType.Vehicle);

            CreateDtoFromAssetMap<VehicleDto>()
                .ForMember(m => m.AuthorizationEnd, opt => opt.MapFromParameter());
            #endregion
            #endregion
        }

        /// <summary>
        /// Builds the shared DTO-to-Asset map and returns the expression, so callers can chain
        /// extra AfterMap steps. The type argument only selects the DTO; Type is always the given
        /// assetType, and Category is always Device.
        /// </summary>
        private IMappingExpression<T, Asset> CreateAssetFromDtoMap<T>(AssetType assetType)
            where T : DeviceDtoBase
        {
            // Description falls back to an empty string when null. Parameters is ignored in the
            // member rules and filled in the AfterMap, which runs after all member rules. The
            // parameter list is taken from the properties that
            // MapToParameterAttribute.GetProperties returns for T, read from the source object.
            return CreateMap<T, Asset>()
                .ForMember(m => m.Type, opt => opt.MapFrom(src => assetType))
                .ForMember(m => m.Uid, opt => opt.MapFrom(src => src.GUID))
                .ForMember(m => m.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(m => m.ExternalId, opt => opt.MapFrom(src => src.ExternalId))
                .ForMember(m => m.Code, opt => opt.MapFrom(src => src.ExternalCode))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => src.Description ?? string.Empty))
                .ForMember(m => m.LastUpdate, opt => opt.MapFrom(src => src.LastUpdate))
                .ForMember(m => m.SystemUid, opt => opt.MapFrom(src => src.AssetSystemUid))
                .ForMember(m => m.Category, opt => opt.MapFrom(src => AssetCategoryType.Device))
                .ForMember(m => m.Geometry, opt => opt.MapFrom(src => src.GetGeoInfo()))
                .ForMember(m => m.DeviceTypeId, opt => opt.MapFrom(src => src.DeviceTypeId))
                .ForMember(m => m.DeviceType, opt => opt.MapFrom(src => src.DeviceType))
                .ForMember(destination => destination.Parameters, opt => opt.Ignore())
                .AfterMap((src, dest) =>
                {
                    // This uses typeof(T), the generic argument, so the property list depends on
                    // the DTO type named at registration.
                    dest.SetParameters(src.GetPropertyValues(MapToParameterAttribute.GetProperties(typeof(T))));
                });
        }
        /// <summary>
        /// Builds the shared Asset-to-DTO map and returns it for per-type ForMember and AfterMap
        /// additions. SubSystemId, AreaId and Parameters are ignored here. Parameter-backed
        /// properties are left to the caller's MapFromParameter rules.
        /// </summary>
        private IMappingExpression<Asset, TDestination> CreateDtoFromAssetMap<TDestination>()
                    where TDestination : DeviceDtoBase
        {
            // Code maps to ExternalCode and Uid maps to GUID, mirroring the names used in
            // CreateAssetFromDtoMap so that the common fields round-trip.
            return CreateMap<Asset, TDestination>()
                .ForMember(m => m.Id, opt => opt.MapFrom(src => src.Id))
                .ForMember(m => m.DeviceTypeId, opt => opt.MapFrom(src => src.DeviceTypeId))
                .ForMember(m => m.DeviceType, opt => opt.MapFrom(src => src.DeviceType))
                .ForMember(m => m.ExternalId, opt => opt.MapFrom(src => src.ExternalId))
                .ForMember(m => m.ExternalCode, opt => opt.MapFrom(src => src.Code))
                .ForMember(m => m.Description, opt => opt.MapFrom(src => src.Description))
                .ForMember(m => m.GUID, opt => opt.MapFrom(src => src.Uid))
                .ForMember(m => m.SubSystemId, opt => opt.Ignore())
                .ForMember(m => m.AreaId, opt => opt.Ignore())
                .ForMember(m => m.AssetSystemUid, opt => opt.MapFrom(src => src.SystemUid))
                .ForMember(m => m.LastUpdate, opt => opt.MapFrom(src => src.LastUpdate))
                .ForMember(m => m.Geometry, opt => opt.MapFrom(src => src.Geometry))
                .ForMember(destination => destination.Parameters, opt => opt.Ignore());

        }

        #endregion

        #region Methods
        /// <summary>
        /// Supplies MaintenanceCode for detectors and signal groups. It prefers a MaintenanceCode
        /// parameter and otherwise uses the ProgressId parameter as text.
        /// </summary>
        private string GetMaintenanceCode(Asset asset)
        {
            // For example, with no MaintenanceCode parameter and ProgressId 17, the method returns
            // "17". With neither parameter it returns null.
            return asset.GetParameterValue<AssetParameter, string>("MaintenanceCode") ?? asset.GetParameterValue<AssetParameter, int?>("ProgressId")?.ToString();
        }
        #endregion
    }
}
