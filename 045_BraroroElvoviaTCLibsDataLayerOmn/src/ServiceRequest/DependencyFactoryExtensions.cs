/*
 * Registers the Omnia implementations of the service request data layer with the dependency
 * factory. It adds one mapping configuration as a singleton keyed by its full type name, both
 * providers under the name "Omnia", and the insert, select, update and delete commands. The method
 * returns the factory it was given, so registrations can be chained.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerServiceRequest(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ServiceRequestMappings>(typeof(ServiceRequestMappings).FullName);
            // nameof(Omnia) evaluates to the last namespace segment, so this provider is
            // registered under the name "Omnia" and must be resolved by that name.
            dependencyFactory.RegisterType<IServiceRequestProvider, ServiceRequestProvider>(nameof(Omnia));

            dependencyFactory.RegisterType<IServiceRequestAssetFaultInsert<ServiceRequestAssetFaultDto>, ServiceRequestAssetFaultInsert>();
            dependencyFactory.RegisterType<IServiceRequestAssetFaultCRMSInsert<ServiceRequestAssetFaultCRMSDto>, ServiceRequestAssetFaultCRMSInsert>();
            // These commands are registered under their own class names, while the asset creation
            // types below are registered without a name.
            dependencyFactory.RegisterType<IServiceRequestSelect, ServiceRequestAssetFaultSelect>(nameof(ServiceRequestAssetFaultSelect));
            dependencyFactory.RegisterType<IServiceRequestSelectWithWhereClause, ServiceRequestSelectWithWhereClause>(nameof(ServiceRequestSelectWithWhereClause));
            dependencyFactory.RegisterType<IUpdateCommand<ServiceRequestAssetFaultDto>, ServiceRequestAssetFaultUpdate>( nameof(ServiceRequestAssetFaultUpdate));
            dependencyFactory.RegisterType<IDeleteCommand<ServiceRequestAssetFaultDto>, ServiceRequestAssetFaultDelete>( nameof(ServiceRequestAssetFaultDelete));


            
            dependencyFactory.RegisterType<IServiceRequestAssetCreationProvider, ServiceRequestAssetCreationProvider>(nameof(Omnia));
            dependencyFactory.RegisterType<IServiceRequestAssetCreationSelect, ServiceRequestAssetCreationSelect>();
            dependencyFactory.RegisterType<IInsertCommand<ServiceRequestAssetCreationDto>, ServiceRequestAssetCreationInsert>();
            dependencyFactory.RegisterType<IUpdateCommand<ServiceRequestAssetCreationDto>, ServiceRequestAssetCreationUpdate>();
            return dependencyFactory;
        }
    }
}
