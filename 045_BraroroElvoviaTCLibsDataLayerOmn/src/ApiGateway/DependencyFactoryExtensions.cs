/*
 * Registers the API gateway select query, provider, status update command and mapping with the
 * dependency factory, then returns the factory so registrations can be chained.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerApiGateway(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<IVehicleLinkedObjectSelect, VehicleLinkedObjectSelect>();
            dependencyFactory.RegisterType<IApiGatewayProvider, ApiGatewayProvider>();
            dependencyFactory.RegisterType<IVehicleStatusUpdate, VehicleStatusUpdate>();
            // The mapping is registered as a singleton under its full type name, so it sits beside
            // other IMapperConfig registrations under a distinct key.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ApiGatewayMapping>(
               typeof(ApiGatewayMapping).FullName);
            return dependencyFactory;
        }
    }
}
