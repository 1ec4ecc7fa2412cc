/*
 * Registers the OPC UA electronic signs data layer. The mapping configuration is a singleton keyed
 * by its full type name, and the provider is a singleton under the name "Mistic". The query over
 * electronic sign module DTOs is registered with no name key.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.OPCUAElectronicSignsServer;

namespace Braroro.Elvovia.TC.Libs.DataLayer.MisticOPCUAElectronicSignsServer;

internal static class DependencyFactoryExtensions
{
    internal static IDependencyFactory UseDataLayerOPCUAElectronicSignsServer(this IDependencyFactory dependencyFactory)
    {
        // Mapping
        dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, OPCUAElectronicSignsServerMappings>(typeof(OPCUAElectronicSignsServerMappings).FullName);

        // Provider
        dependencyFactory.RegisterTypeAsSingleton<OPCUAElectronicSignsServer.IOPCUAElectronicSignsServerProvider, OPCUAElectronicSignsServerProvider>("Mistic");

        // Queries
        dependencyFactory.RegisterType<IQuery<ElectronicSignMudulesDTO>, ElectronicSignMudulesSelect>();

        // Return
        return dependencyFactory;
    }
}
