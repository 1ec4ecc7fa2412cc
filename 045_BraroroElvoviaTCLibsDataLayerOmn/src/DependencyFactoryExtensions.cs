/*
 * Wires the Omnia data-layer modules into the dependency factory, but only when the resolved
 * database-use configuration lists "Omnia". It first resolves IDatabaseUseConfig and reads its Use
 * list. Any missing piece ends in an early return with nothing registered: no configuration, no
 * list, or no "Omnia" entry. Otherwise it chains twenty-eight module extension methods, from
 * alarms through impact areas, and returns what the last of them returns.
 */
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Configurator;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerPlans;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerSupportedCommands;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DynamicContent;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.OperationStatus;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkOrder;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerOmnia(this IDependencyFactory dependencyFactory)
        {
            // If the resolver yields null here, the null-conditional on the next line turns that
            // into the early return instead of an exception.
            var dbBaseConfig = dependencyFactory.Resolve<IDatabaseUseConfig>();
            var use = dbBaseConfig?.Use;
            // The match is exact and case-sensitive, so "omnia" or "Omnia " does not enable the
            // layer. An empty Use list also skips every registration.
            if (use == null || !use.Any(x => x == "Omnia"))
            {
                // Returning the factory unchanged keeps the method chainable whether or not Omnia
                // is enabled.
                return dependencyFactory;
            }

            // Each module call receives the factory returned by the previous one, so registrations
            // happen in exactly the order listed, with impact areas last.
            return dependencyFactory
                .UseDataLayerAlarms()
                .UseDataLayerArchive()
                .UseDataLayerConfigurator()
                .UseDataLayerContacts()
                .UseDataLayerControllerPlans()
                .UseDataLayerSupportedCommands()
                .UseDataLayerDiagnostic()
                .UseDataLayerDiagnosticGateway()
                .UseDataLayerDynamicContent()
                .UseDataLayerKpi()
                .UseDataLayerLock()
                .UseDataLayerMeasuring()
                .UseDataLayerNotifications()
                .UseDataLayerOperationStatus()
                .UseDataLayerServiceRequest()
                .UseDataLayerUsers()
                .UseDataLayerVehicles()
                .UseDataLayerWorkOrder()
                .UseDataLayerApiGateway()
                .UseDataLayerPedestrianEvent()
                .UseDataLayerSignalGroupFeedbackExporter()
                .UseDataLayerExcelReports()
                .UseDataLayerRequests()
                .UseDataLayerUTCInterface()
                .UseDataLayerEamsGisAlignment()
                .UseDataLayerPlausability()
                .UseDataLayerWorkflowManager()
                .UseDataLayerImpactArea()
                ;
        }
    }
}
