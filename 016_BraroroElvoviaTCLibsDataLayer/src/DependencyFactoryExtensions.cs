/*
 * Registers the data layer with a dependency factory: its configuration types, the provider
 * manager that agents draw providers from, the diagnostic and API gateway parts, and one
 * implementation per agent interface. It also adds a named mapper configuration for users and an
 * initialize action that sets a process-wide geography serializer. The same factory is returned,
 * so the call can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting.Authentication;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.ActionPoints;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.ApiGateway;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.AssetAssociation;
using Braroro.Elvovia.TC.Libs.DataLayer.Configuration;
using Braroro.Elvovia.TC.Libs.DataLayer.Config;
using Braroro.Elvovia.TC.Libs.DataLayer.Contacts;
using Braroro.Elvovia.TC.Libs.DataLayer.ControllerPlans;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway;
using Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent;
using Braroro.Elvovia.TC.Libs.DataLayer.Kpi;
using Braroro.Elvovia.TC.Libs.DataLayer.Lock;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.Notifications;
using Braroro.Elvovia.TC.Libs.DataLayer.OperationStatus;
using Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest;
using Braroro.Elvovia.TC.Libs.DataLayer.Situation;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;
using Braroro.Elvovia.TC.Libs.DataLayer.WonderwareAdapter;
using Braroro.Elvovia.TC.Libs.DataLayer.ControllerSupportedCommands;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficData;
using Braroro.Elvovia.TC.Libs.DataLayer.Translations;
using Braroro.Elvovia.TC.Libs.DataLayer.Users;
using Braroro.Elvovia.TC.Libs.DataLayer.UserInterface;
using Braroro.Elvovia.TC.Libs.DataLayer.Vehicles;
using Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkOrder;
using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;
using Braroro.Elvovia.TC.Libs.DataLayer.EAMS;
using Braroro.Elvovia.TC.Libs.DataLayer.Requests;
using Braroro.Elvovia.TC.Libs.DataLayer.UTCInterface;
using Braroro.Elvovia.TC.Libs.DataLayer.Plausability;
using Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea;
using Braroro.Elvovia.TC.Libs.DataModels.Geography;

namespace Braroro.Elvovia.TC.Libs.DataLayer
{
    /// <summary>DependencyFactory extensions for DataLayer</summary>
    /// <seealso cref="Braroro.Elvovia.Libs.DependencyInjection.IDependencyFactory" />
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayer(this IDependencyFactory dependencyFactory)
        {
            // Comes first because DataProviderManager takes IDataLayerConfig in its constructor
            // and reads its asset-type and measurement-type database lists on every named lookup.
            dependencyFactory.RegisterConfig<IDataLayerConfig, DataLayerConfig>();

            // Agents such as WorkOrderAgent take IDataProviderManager in their constructor, so
            // they cannot be resolved without this registration. The manager's IDependencyResolver
            // and IStatusMap dependencies are not registered by this method.
            dependencyFactory.RegisterType<IDataProviderManager, DataProviderManager>();

            // The gateway parts are added through their own extension methods on the same factory,
            // not as single registrations here.
            dependencyFactory.UseDataLayerDiagnosticGateway();
            dependencyFactory.UseDataLayerApiGateway();

            // Each agent interface maps to one concrete class. WorkOrderAgent, for one, holds only
            // the manager and asks it for every IWorkOrderProvider on each call, so its providers
            // are looked up at call time, not at registration.
            dependencyFactory.RegisterType<IActionPointAgent, ActionPointAgent>();
            dependencyFactory.RegisterType<IAlarmAgent, AlarmAgent>();
            dependencyFactory.RegisterType<IAssetAgent, AssetAgent>();
            dependencyFactory.RegisterType<IAssetAssociationAgent, AssetAssociationAgent>();
            dependencyFactory.RegisterType<ICalendarAgent, CalendarAgent>();
            dependencyFactory.RegisterType<IConfiguratorAgent, ConfiguratorAgent>();
            dependencyFactory.RegisterType<IContactAgent, ContactAgent>();
            dependencyFactory.RegisterType<IControllerPlansAgent, ControllerPlansAgent>();
            dependencyFactory.RegisterType<IDiagnosticAgent, DiagnosticAgent>();
            dependencyFactory.RegisterType<IDynamicContentAgent, DynamicContentAgent>();
            dependencyFactory.RegisterType<IForecastAgent, ForecastAgent>();
            dependencyFactory.RegisterType<INetworkStateAgent, NetworkStateAgent>();
            dependencyFactory.RegisterType<ILockAgent, LockAgent>(); 
            dependencyFactory.RegisterType<IMeasurementAgent, MeasurementAgent>();
            dependencyFactory.RegisterType<IMeasurementPathAgent, MeasurementPathAgent>();
            dependencyFactory.RegisterType<INotificationAgent, NotificationAgent>();
            dependencyFactory.RegisterType<IWorkflowManagerAgent, WorkflowManagerAgent>();
            dependencyFactory.RegisterType<IWonderwareAdapterAgent, WonderwareAdapterAgent>();
            dependencyFactory.RegisterType<IOperativeStatusAgent, OperativeStatusAgent>();
            dependencyFactory.RegisterType<IKpiAgent, KpiAgent>();
            dependencyFactory.RegisterType<IProfileAgent, ProfileAgent>();
            dependencyFactory.RegisterType<IServiceRequestAgent, ServiceRequestAgent>();
            dependencyFactory.RegisterType<IServiceRequestAssetCreationAgent, ServiceRequestAssetCreationAgent>();
            dependencyFactory.RegisterType<ISituationAgent, SituationAgent>();
            dependencyFactory.RegisterType<ISupportedCommandsAgent, SupportedCommandsAgent>();
            dependencyFactory.RegisterType<ITopologyAgent, TopologyAgent>();
            dependencyFactory.RegisterType<ITranslatorAgent, TranslatorAgent>();
            dependencyFactory.RegisterType<IUserAgent, UserAgent>();
            dependencyFactory.RegisterType<IUserInterfaceAgent, UserInterfaceAgent>();
            dependencyFactory.RegisterType<IVehicleAgent, VehicleAgent>();
            dependencyFactory.RegisterType<IVmsMessageAgent, VmsMessageAgent>();
            dependencyFactory.RegisterType<IWorkOrderAgent, WorkOrderAgent>();
            dependencyFactory.RegisterType<ISignalGroupFeedbackExporterAgent, SignalGroupFeedbackExporterAgent>();
            dependencyFactory.RegisterType<IReportRequestAgent, ReportRequestAgent>();
            dependencyFactory.RegisterType<INotificationHistoryAgent, NotificationHistoryAgent>();
            dependencyFactory.RegisterType<IEventsClearAgent, EventsClearAgent>();
            dependencyFactory.RegisterType<IUIDownloadsAgent, UIDownloadsAgent>();
            dependencyFactory.RegisterType<IEAMSAgent, EAMSAgent>();
            dependencyFactory.RegisterType<IMeasurementFloatingCarDataAgent, MeasurementFloatingCarDataAgent>();
            dependencyFactory.RegisterType<IRequestsAgent, RequestsAgent>();
            dependencyFactory.RegisterType<IUTCInterfaceAgent, UTCInterfaceAgent>();
            dependencyFactory.RegisterType<IPlausabilityAgent, PlausabilityAgent>();
            dependencyFactory.RegisterType<IImpactAreaAgent, ImpactAreaAgent>();

            // UserAgent is registered a second time under IUserRepository, so code depending on
            // either interface gets a UserAgent. Whether both resolve to the same object depends
            // on the container's lifetime rules for RegisterType.
            dependencyFactory.RegisterType<IUserRepository, UserAgent>();
            // Registered as a singleton under a name equal to the class's full type name, so
            // several IMapperConfig registrations can coexist and be told apart by name.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, UsersMappings>(typeof(UsersMappings).FullName);

            // Resolving the serializer is deferred to an initialize action, so
            // IGeographyPointSerializer need not be registered before UseDataLayer is called. The
            // closure keeps this factory and resolves from it when the action runs.
            dependencyFactory.AddInitializeAction(() =>
            {
                // The serializer goes into a static property, so it is shared by all code in the
                // process that uses IGeographyPointWgs84Extensions, and any later assignment
                // replaces it.
                IGeographyPointWgs84Extensions.Serializer = dependencyFactory.Resolve<IGeographyPointSerializer>();
            });

            // Measurement storage options are registered as configuration the same way as
            // IDataLayerConfig.
            dependencyFactory.RegisterConfig<IMeasurementsStorageOptions, MeasurementsStorageOptions>();

            return dependencyFactory;
        }
    }
}
