/*
 * Registers the Mistic data layer, but only when the configuration asks for it. UseDataLayerMistic
 * reads IDatabaseUseConfig from the factory and checks whether its Use list names the Mistic
 * source. If it does, it registers the Mistic database configuration and then calls each module's
 * own registration extension in a fixed chain. Each extension returns the same factory it was
 * given, which is what lets the calls chain. If IDatabaseUseConfig resolves to null, nothing is
 * added.
 */
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.AssetAssociation;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Config;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Situations;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ExcelReports;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Requests;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.WorkflowManager;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic;

public static class DependencyFactoryExtensions
{
    public static IDependencyFactory UseDataLayerMistic(this IDependencyFactory dependencyFactory)
    {
        var useConfig = dependencyFactory.Resolve<IDatabaseUseConfig>();

        // Skips all registration when the config is null, its Use list is null, or no entry equals
        // the enum name exactly. The string comparison is ordinal and case-sensitive, so "mistic"
        // in Use would not match "Mistic".
        if (useConfig?.Use == null || !useConfig.Use.Any(x => x == DataSourceType.Mistic.ToString()))
            return dependencyFactory;

        // Dependency
        dependencyFactory.RegisterConfig<IDataLayerMisticConfig, DataLayerMisticConfig>();

        // Modules
        dependencyFactory
            .UseDataLayerArchive()
            .UseDataLayerDiagnostic()
            .UseDataLayerDynamicContent()
            .UseDataLayerMeasuring()
            .UseDataLayerVmsMessages()
            .UseDataLayerSituations()
            .UseDataLayerTopology()
            .UseDataLayerAssetAssociation()
            .UseDataLayerTrafficData()
            .UseDataLayerTrafficData()
            .UseDataLayerProfilerManager()
            .UseDataLayerExcelReports()
            .UseDataLayerTrafficEventManager()
            .UseDataLayerRequests()
            .UseDataLayerWorkflowManager()
            .UseDataLayerLCSEngine();

        // Return
        return dependencyFactory;
    }
}
