/*
 * Registers the Omnia work-order pieces: the mapping configuration as a singleton keyed by its
 * full type name, the provider under the name "Omnia", and the insert command.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkOrder;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkOrder
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerWorkOrder(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory
                .RegisterTypeAsSingleton<IMapperConfig, WorkOrderMappings>(typeof(WorkOrderMappings).FullName);

            dependencyFactory.RegisterType<IWorkOrderProvider, WorkOderProvider>("Omnia");
            // Left unnamed because WorkOderProvider.Insert resolves it without a name at call
            // time.
            dependencyFactory.RegisterType<IInsertCommand<WorkOrderDto>, WorkOrderInsert>();
            return dependencyFactory;
        }
    }
}
