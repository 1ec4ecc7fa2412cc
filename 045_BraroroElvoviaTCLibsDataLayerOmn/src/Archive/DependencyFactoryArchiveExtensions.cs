/*
 * Wires the Omnia archive data layer into a dependency container. It registers one mapping
 * configuration and two shared queries, then, for each asset type, an asset provider plus the
 * select and write commands that work on that type's DTO. Callers later resolve the interfaces,
 * for example IDeviceSelect<CameraDto>, and get the concrete archive classes named here. The
 * extension changes the factory passed in and returns that same instance, so it can be chained
 * with other setup calls.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Intersection;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Tunnel;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Vehicle;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Internal and static, so only code in this assembly can call the extension.
    /// </summary>
    internal static class DependencyFactoryArchiveExtensions
    {
        #region internal methods

        /// <summary>
        ///     Loads all dependencies for the Omnia datalayer Library into the given <see cref="IDependencyFactory"/>.
        /// </summary>
        /// <param name="dependencyFactory">
        ///     <see cref="IDependencyFactory"/> the data layer library is loaded into.
        /// </param>
        internal static IDependencyFactory UseDataLayerArchive(this IDependencyFactory dependencyFactory)
        {
            // The mapping configuration is the only registration here made as a singleton and the
            // only one given a name, which is the full type name of ArchiveMappings; resolving it
            // by name needs that exact string.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ArchiveMappings>(typeof(ArchiveMappings).FullName);
            // The device-parameter select and the base classified-classes query are not tied to
            // any one asset type, so they sit ahead of the per-asset blocks.
            dependencyFactory.RegisterType<IDeviceParameterSelect, DeviceParameterSelect>();
            dependencyFactory.RegisterType<IClassifiedClassesSelect<ClassifiedClassesBaseDto>, ClassifiedClassesSelect>();
            
            // Each asset block opens with RegisterAssetProvider, which takes the provider class,
            // the matching AssetType value and 0; every provider in this method passes the same 0.
            // Camera then gets its own select, insert and update classes and the generic
            // DeviceDelete closed over CameraDto, but no disable command.
            dependencyFactory.RegisterAssetProvider<CameraProvider>(AssetType.Camera, 0);
            dependencyFactory.RegisterType<IDeviceSelect<CameraDto>, CameraSelect>();
            dependencyFactory.RegisterType<IInsertCommand<CameraDto>, CameraInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<CameraDto>, CameraUpdate>();
            // DeviceDelete<T> is one generic delete shared by most asset types. It is closed over
            // each DTO separately, so every IDeleteCommand<T> below is a separate registration.
            dependencyFactory.RegisterType<IDeleteCommand<CameraDto>, DeviceDelete<CameraDto>>();

            dependencyFactory.RegisterAssetProvider<ControllerProvider>(AssetType.Controller, 0);
            dependencyFactory.RegisterType<IDeviceSelect<ControllerDto>, ControllerSelect>();
            // Controller maps both IInsertCommand and IUpdateCommand to the single class
            // ControllerInsertOrUpdate, so a change to that class affects inserts and updates
            // alike.
            dependencyFactory.RegisterType<IInsertCommand<ControllerDto>, ControllerInsertOrUpdate>();
            dependencyFactory.RegisterType<IUpdateCommand<ControllerDto>, ControllerInsertOrUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<ControllerDto>, DeviceDelete<ControllerDto>>();
            // IDisableCommand is registered here only for Controller, DetectionUnit, Detector and
            // VariableMessageSign. For any other DTO this method registers no disable command.
            dependencyFactory.RegisterType<IDisableCommand<ControllerDto>, DeviceDisable<ControllerDto>>();

            dependencyFactory.RegisterAssetProvider<DetectionUnitProvider>(AssetType.DetectionUnit, 0);
            dependencyFactory.RegisterType<IDeviceSelect<DetectionUnitDto>, DetectionUnitSelect>();
            // DetectionUnit follows the Controller pattern: one InsertOrUpdate class serves both
            // write interfaces, and it also has a disable command.
            dependencyFactory.RegisterType<IInsertCommand<DetectionUnitDto>, DetectionUnitInsertOrUpdate>();
            dependencyFactory.RegisterType<IUpdateCommand<DetectionUnitDto>, DetectionUnitInsertOrUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<DetectionUnitDto>, DeviceDelete<DetectionUnitDto>>();
            dependencyFactory.RegisterType<IDisableCommand<DetectionUnitDto>, DeviceDisable<DetectionUnitDto>>();

            dependencyFactory.RegisterAssetProvider<DetectorProvider>(AssetType.Detector, 0);
            dependencyFactory.RegisterType<IDeviceSelect<DetectorDto>, DetectorSelect>();
            // Detector has separate insert and update classes and still gets a disable command.
            // Whether an asset has a disable command does not depend on whether its insert and
            // update are combined.
            dependencyFactory.RegisterType<IInsertCommand<DetectorDto>, DetectorInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<DetectorDto>, DetectorUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<DetectorDto>, DeviceDelete<DetectorDto>>();
            dependencyFactory.RegisterType<IDisableCommand<DetectorDto>, DeviceDisable<DetectorDto>>();

            // This detector-specific classified-classes query uses a different generic argument
            // from the base query registered above (ClassifiedClassesDetectorsDto instead of
            // ClassifiedClassesBaseDto), so the two are registered as different services.
            dependencyFactory.RegisterType<IClassifiedClassesSelect<ClassifiedClassesDetectorsDto>, ClassifiedClassesDetectorsSelect>();
            // The detector detail query is exposed through the general IQuery<T> interface rather
            // than IClassifiedClassesSelect, so callers must ask for
            // IQuery<ClassifiedClassesDetailsDetectorsDto> to get it.
            dependencyFactory.RegisterType<IQuery<ClassifiedClassesDetailsDetectorsDto>, ClassifiedClassesDetailsDetectorsSelect>();

            // EnvironmentSensor and Intersection have the basic set only: select, insert, update
            // and the generic delete.
            dependencyFactory.RegisterAssetProvider<EnvironmentSensorProvider>(AssetType.EnvironmentSensor, 0);
            dependencyFactory.RegisterType<IDeviceSelect<EnvironmentSensorDto>, EnvironmentSensorSelect>();
            dependencyFactory.RegisterType<IInsertCommand<EnvironmentSensorDto>, EnvironmentSensorInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<EnvironmentSensorDto>, EnvironmentSensorUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<EnvironmentSensorDto>, DeviceDelete<EnvironmentSensorDto>>();

            dependencyFactory.RegisterAssetProvider<IntersectionProvider>(AssetType.Intersection, 0);
            dependencyFactory.RegisterType<IDeviceSelect<IntersectionDto>, IntersectionSelect>();
            dependencyFactory.RegisterType<IInsertCommand<IntersectionDto>, IntersectionInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<IntersectionDto>, IntersectionUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<IntersectionDto>, DeviceDelete<IntersectionDto>>();

            // VariableMessageSign is the last block in this method that gets a disable command.
            dependencyFactory.RegisterAssetProvider<VariableMessageSignProvider>(AssetType.VariableMessageSign, 0);
            dependencyFactory.RegisterType<IDeviceSelect<VariableMessageSignDto>, VariableMessageSignSelect>();
            dependencyFactory.RegisterType<IInsertCommand<VariableMessageSignDto>, VariableMessageSignInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<VariableMessageSignDto>, VariableMessageSignUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<VariableMessageSignDto>, DeviceDelete<VariableMessageSignDto>>();
            dependencyFactory.RegisterType<IDisableCommand<VariableMessageSignDto>, DeviceDisable<VariableMessageSignDto>>();

            dependencyFactory.RegisterAssetProvider<SystemProvider>(AssetType.System, 0);
            dependencyFactory.RegisterType<IDeviceSelect<SystemDto>, SystemSelect>();
            dependencyFactory.RegisterType<IInsertCommand<SystemDto>, SystemInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<SystemDto>, SystemUpdate>();
            // System is the only asset here whose delete is a dedicated SystemDelete class instead
            // of the generic DeviceDelete<SystemDto>.
            dependencyFactory.RegisterType<IDeleteCommand<SystemDto>, SystemDelete>();

            // ParkingHouse, ParkingSign and LprUnit each follow the basic pattern with their own
            // select, insert and update classes and the generic delete.
            dependencyFactory.RegisterAssetProvider<ParkingHouseProvider>(AssetType.ParkingHouse, 0);
            dependencyFactory.RegisterType<IDeviceSelect<ParkingHouseDto>, ParkingHouseSelect>();
            dependencyFactory.RegisterType<IInsertCommand<ParkingHouseDto>, ParkingHouseInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<ParkingHouseDto>, ParkingHouseUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<ParkingHouseDto>, DeviceDelete<ParkingHouseDto>>();

            dependencyFactory.RegisterAssetProvider<ParkingSignProvider>(AssetType.ParkingSign, 0);
            dependencyFactory.RegisterType<IDeviceSelect<ParkingSignDto>, ParkingSignSelect>();
            dependencyFactory.RegisterType<IInsertCommand<ParkingSignDto>, ParkingSignInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<ParkingSignDto>, ParkingSignUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<ParkingSignDto>, DeviceDelete<ParkingSignDto>>();

            dependencyFactory.RegisterAssetProvider<LprUnitProvider>(AssetType.LprUnit, 0);
            dependencyFactory.RegisterType<IDeviceSelect<LprUnitDto>, LprUnitSelect>();
            dependencyFactory.RegisterType<IInsertCommand<LprUnitDto>, LprUnitInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<LprUnitDto>, LprUnitUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<LprUnitDto>, DeviceDelete<LprUnitDto>>();

            // SignalGroup, VideoBasedIncidentDetector and Stage repeat the same basic set with no
            // disable command.
            dependencyFactory.RegisterAssetProvider<SignalGroupProvider>(AssetType.SignalGroup, 0);
            dependencyFactory.RegisterType<IDeviceSelect<SignalGroupDto>, SignalGroupSelect>();
            dependencyFactory.RegisterType<IInsertCommand<SignalGroupDto>, SignalGroupInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<SignalGroupDto>, SignalGroupUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<SignalGroupDto>, DeviceDelete<SignalGroupDto>>();

            dependencyFactory.RegisterAssetProvider<VideoBasedIncidentDetectorProvider>(AssetType.VideoBasedIncidentDetector, 0);
            dependencyFactory.RegisterType<IDeviceSelect<VideoBasedIncidentDetectorDto>, VideoBasedIncidentDetectorSelect>();
            dependencyFactory.RegisterType<IInsertCommand<VideoBasedIncidentDetectorDto>, VideoBasedIncidentDetectorInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<VideoBasedIncidentDetectorDto>, VideoBasedIncidentDetectorUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<VideoBasedIncidentDetectorDto>, DeviceDelete<VideoBasedIncidentDetectorDto>>();

            dependencyFactory.RegisterAssetProvider<StageProvider>(AssetType.Stage, 0);
            dependencyFactory.RegisterType<IDeviceSelect<StageDto>, StageSelect>();
            dependencyFactory.RegisterType<IInsertCommand<StageDto>, StageInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<StageDto>, StageUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<StageDto>, DeviceDelete<StageDto>>();

            dependencyFactory.RegisterAssetProvider<MeasurementStationProvider>(AssetType.MeasurementStation, 0);
            dependencyFactory.RegisterType<IDeviceSelect<MeasurementStationDto>, MeasurementStationSelect>();
            // MeasurementStation again maps insert and update to one InsertOrUpdate class, as
            // Controller and DetectionUnit do, but unlike those two it gets no disable command.
            dependencyFactory.RegisterType<IInsertCommand<MeasurementStationDto>, MeasurementStationInsertOrUpdate>();
            dependencyFactory.RegisterType<IUpdateCommand<MeasurementStationDto>, MeasurementStationInsertOrUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<MeasurementStationDto>, DeviceDelete<MeasurementStationDto>>();

            // Vehicle has the basic set: separate insert and update classes and the generic
            // delete.
            dependencyFactory.RegisterAssetProvider<VehicleProvider>(AssetType.Vehicle, 0);
            dependencyFactory.RegisterType<IDeviceSelect<VehicleDto>, VehicleSelect>();
            dependencyFactory.RegisterType<IInsertCommand<VehicleDto>, VehicleInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<VehicleDto>, VehicleUpdate>();
            dependencyFactory.RegisterType<IDeleteCommand<VehicleDto>, DeviceDelete<VehicleDto>>();

            // Tunnel gets only a provider and a select. No insert, update, delete or disable
            // command for TunnelDto is registered here, so resolving any of those must rely on a
            // registration made elsewhere.
            dependencyFactory.RegisterAssetProvider<TunnelProvider>(AssetType.Tunnel, 0);
            dependencyFactory.RegisterType<IDeviceSelect<TunnelDto>, TunnelSelect>();

            // Returns the same factory that was passed in, so the call can be chained.
            return dependencyFactory;
        }

        #endregion
    }
}
