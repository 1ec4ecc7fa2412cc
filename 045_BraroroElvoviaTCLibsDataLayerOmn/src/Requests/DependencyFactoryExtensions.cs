/*
 * Registers the Omnia requests data layer with a dependency factory: the mapping configuration as
 * a named singleton, the provider under the name "Omnia", and each query or command against the
 * contract RequestsProvider resolves. It returns the factory for chaining.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Requests;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerRequests(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, RequestsMappings>(typeof(RequestsMappings).FullName);
            dependencyFactory.RegisterType<IRequestsProvider, RequestsProvider>(nameof(Omnia));
            dependencyFactory.RegisterType<IGetPendingRequests, GetPendingRequests>();
            dependencyFactory.RegisterType<ICommand<ChangeRequestStatusCmd>, ChangeRequestStatus>();
            // RequestsProvider resolves the offline-expiration query through this generic
            // IQuery<RequestIdDto> contract.
            dependencyFactory.RegisterType<IQuery<RequestIdDto>, GetRequestsToNotifyOfflineExpiration>();
            dependencyFactory.RegisterType<IGetRequestsByIds, GetRequestsByIds>();

            return dependencyFactory;
        }
    }
}
