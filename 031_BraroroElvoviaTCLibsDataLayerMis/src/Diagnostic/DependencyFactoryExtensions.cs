/*
 * Registers the diagnostic module of the Mistic data layer. The DTO-to-domain mapping and the
 * provider are singletons, and the device alerting query uses RegisterType. Each is keyed by its
 * own full type name.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic;

internal static class DependencyFactoryExtensions
{
    internal static IDependencyFactory UseDataLayerDiagnostic(this IDependencyFactory dependencyFactory)
    {
        // Mapping
        dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, DiagnosticMapping>(typeof(DiagnosticMapping).FullName);
        // Provider
        dependencyFactory.RegisterTypeAsSingleton<IDiagnosticProvider, DiagnosticProvider>(typeof(DiagnosticProvider).FullName);
        // Query
        dependencyFactory.RegisterType<IQuery<DeviceAlertingDTO>, DeviceAlertingSelect>(typeof(DeviceAlertingSelect).FullName);

        // Return
        return dependencyFactory;
    }
}
