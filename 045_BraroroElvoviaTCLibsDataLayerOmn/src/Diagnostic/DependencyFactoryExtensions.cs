/*
 * Wires the Omnia diagnostic data layer into the dependency factory. The mapping config and the
 * provider are singletons. The per-asset-type queries, windowed selects and write commands follow,
 * each keyed by an asset type name. A consumer resolves the same interface with a different key to
 * reach that asset type's procedure or SQL. Several keys share one implementation, so the key
 * changes behaviour only where the classes differ. The method returns the factory it was given.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerDiagnostic(this IDependencyFactory dependencyFactory)
        {
            // The key is the mapping class's full type name, which gives this config its own named
            // entry among IMapperConfig registrations.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, DiagnosticMappings>(typeof(DiagnosticMappings).FullName);

            // The provider's key "Omnia" matches the database name that the queries and commands
            // here set on their link.
            dependencyFactory.RegisterTypeAsSingleton<IDiagnosticProvider, DiagnosticProvider>("Omnia");

            // These current-status queries use RegisterType rather than the singleton form used
            // above. Tunnel gets a query and insert/update commands here, but no windowed select
            // or merge command.
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, TunnelSelect>("Tunnel");
            // "BluetoothDetector" and "DetectionUnit" both resolve to DetectionUnitSelect, so both
            // keys run the same detection-unit procedure.
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, DetectionUnitSelect>("BluetoothDetector");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, CameraSelect>("Camera");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, VehicleSelect>("Vehicle");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, DetectionUnitSelect>("DetectionUnit");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, EnvironmentSensorSelect>("EnvironmentSensor");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, LicencePlateDetectorSelect>("LicencePlateDetector");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, ParkingHouseSelect>("ParkingHouse");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, ParkingSignSelect>("ParkingSign");
            // "RoadWeatherStation" reuses EnvironmentSensorSelect, so it reads the same data as
            // the "EnvironmentSensor" key.
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, EnvironmentSensorSelect>("RoadWeatherStation");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, TrafficDetectorSelect>("TrafficDetector");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, TrafficLightControllerSelect>("TrafficLightController");
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, VideoBasedIncidentDetectorSelect>("VideoBasedIncidentDetector");

            // Windowed history selects, whose From and To the caller sets; the key sharing of
            // BluetoothDetector/DetectionUnit and EnvironmentSensor/RoadWeatherStation repeats
            // here.
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, DetectionUnitSelectFrom>("BluetoothDetector");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, CameraSelectFrom>("Camera");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, DetectionUnitSelectFrom>("DetectionUnit");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, EnvironmentSensorSelectFrom>("EnvironmentSensor");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, LicencePlateDetectorSelectFrom>("LicencePlateDetector");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, ParkingHouseSelectFrom>("ParkingHouse");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, ParkingSignSelectFrom>("ParkingSign");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, EnvironmentSensorSelectFrom>("RoadWeatherStation");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, TrafficDetectorSelectFrom>("TrafficDetector");
            // Unlike the other keys, TrafficLightController is registered under ISelectFrom of
            // DataLakeDiagnosticControllerStatusDto, so its rows carry mode and plan fields.
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticControllerStatusDto>, TrafficLightControllerSelectFrom>("TrafficLightController");
            dependencyFactory.RegisterType<ISelectFrom<DataLakeDiagnosticStatusDto>, VideoBasedIncidentDetectorSelectFrom>("VideoBasedIncidentDetector");

            // Separate insert and update commands are registered for TrafficLightController and
            // Tunnel; neither key gets a merge command below.
            dependencyFactory.RegisterType<IDiagnosticInsertCommand, TrafficLightControllerInsert>("TrafficLightController");
            dependencyFactory.RegisterType<IDiagnosticUpdateCommand, TrafficLightControllerUpdate>("TrafficLightController");

            dependencyFactory.RegisterType<IDiagnosticInsertCommand, TunnelInsert>("Tunnel");
            dependencyFactory.RegisterType<IDiagnosticUpdateCommand, TunnelUpdate>("Tunnel");

            // Only "DetectionUnit" gets this update, although "BluetoothDetector" shares its
            // select and merge classes.
            dependencyFactory.RegisterType<IDiagnosticUpdateCommand, DetectionUnitUpdate>("DetectionUnit");

            // Merge commands take DiagnosticStatusMergeDto values; each asset type except
            // TrafficLightController and Tunnel has one.
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, DetectionUnitInsertOrUpdate>("BluetoothDetector");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, CameraInsertOrUpdate>("Camera");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, DetectionUnitInsertOrUpdate>("DetectionUnit");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, EnvironmentSensorInsertOrUpdate>("EnvironmentSensor");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, LicencePlateDetectorInsertOrUpdate>("LicencePlateDetector");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, ParkingHouseInsertOrUpdate>("ParkingHouse");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, ParkingSignInsertOrUpdate>("ParkingSign");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, EnvironmentSensorInsertOrUpdate>("RoadWeatherStation");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, TrafficDetectorInsertOrUpdate>("TrafficDetector");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, VideoBasedIncidentDetectorInsertOrUpdate>("VideoBasedIncidentDetector");

            // This is the only registration without a key, so controller rows with plan info are
            // resolved by type alone.
            dependencyFactory.RegisterType<IQuery<DataLakeDiagnosticControllerStatusDto>, SelectTrafficLightControllerWithPlanInfo>();

            // VariableMessageSign has only a current-status query and a merge command, with no
            // windowed select or insert/update commands.
            dependencyFactory.RegisterType<IQuery<DiagnosticStatusDto>, VariableMessageSignSelect>("VariableMessageSign");
            dependencyFactory.RegisterType<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>, VariableMessageSignInsertOrUpdate>("VariableMessageSign");

            // Returning the same factory lets the caller chain further registrations.
            return dependencyFactory;
        }
    }
}
