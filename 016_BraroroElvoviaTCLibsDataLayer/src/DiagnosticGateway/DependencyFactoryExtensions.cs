/*
 * Registers the diagnostic gateway agents with a dependency factory, so each interface resolves to
 * its agent class, and returns the same factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerDiagnosticGateway(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<IDiagnosticGatewayAgent, DiagnosticGatewayAgent>();
            dependencyFactory.RegisterType<IControllersAgent, ControllersAgent>();
            dependencyFactory.RegisterType<ICamerasAgent, CamerasAgent>();
            // StoredProcedurePaginatedAgent is internal, so code outside this assembly reaches it
            // only through this IStoredProcedurePaginatedAgent registration.
            dependencyFactory.RegisterType<IStoredProcedurePaginatedAgent, StoredProcedurePaginatedAgent>();
            dependencyFactory.RegisterType<IStoredProcedureDevicesAgent, StoredProcedureDevicesAgent>();

            return dependencyFactory;
        }
    }
}
