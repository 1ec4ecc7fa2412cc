/*
 * Registers the workflow manager part. The mapping is a singleton and the provider uses
 * RegisterType, both keyed by full type name; the nearest VMS panel query has no key.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Config;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.WorkflowManager;

internal static class DependencyFactoryExtensions
{
    internal static IDependencyFactory UseDataLayerWorkflowManager(this IDependencyFactory dependencyFactory)
    {
        // Mapping
        dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, WorkflowManagerMapping>(typeof(WorkflowManagerMapping).FullName);

        // Loader
        dependencyFactory.RegisterType<IWorkflowManagerProvider, WorkflowManagerProvider>(typeof(WorkflowManagerProvider).FullName);

        // WorkflowManagerProvider.GetNearestVMS resolves this unnamed registration to run its one
        // database query.
        dependencyFactory.RegisterType<INearestVmsPanelSelect, NearestVmsPanelSelect>();

        // Return
        return dependencyFactory;
    }
}
