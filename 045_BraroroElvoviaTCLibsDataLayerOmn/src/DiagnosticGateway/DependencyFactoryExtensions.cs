/*
 * Registers the Omnia implementations of the diagnostic-gateway data layer in the dependency
 * factory and returns that same factory. Select objects are registered without a name. Providers
 * are registered under a name, which is either their full type name or a data-source key.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    using Braroro.Elvovia.Libs.DependencyInjection;

    using Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway;


    /// <summary>
    /// Reprezentuje rozhranie pre vstrekovanie zavislosti.
    /// </summary>
    internal static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Registruje zavislosti potrebne pre <see cref="IDiagnosticGatewayProvider"/>.
        /// </summary>
        /// <param name="dependencyFactory">Instancia <see cref="IDependencyFactory"/> na ktorej sa vykonaju zmeny.</param>
        /// <returns>Instancia <see cref="IDependencyFactory"/> s registrovanymi zavislostami.</returns>
        internal static IDependencyFactory UseDataLayerDiagnosticGateway(this IDependencyFactory dependencyFactory)
        {
            // Registered under the name "Omnia", so a caller must resolve it by that name to get
            // this provider.
            dependencyFactory.RegisterType<IDiagnosticGatewayProvider, DiagnosticGatewayProvider>("Omnia");

            dependencyFactory.RegisterType<IExternalAssetMappingSelect, ExternalAssetMappingSelect>();
            dependencyFactory.RegisterType<IGenericStoredProcedureQuery, GenericStoredProcedureQuery>();

            dependencyFactory.RegisterType<ISeverityColorsSelect, SeverityColorsSelect>();

            dependencyFactory.RegisterType<ICamerasSelect, CamerasSelect>();
            // CamerasProvider is registered twice: as ICamerasProvider under its full type name,
            // and as IDiagnosticGatewayDataSource under "CamerasDataSource".
            dependencyFactory.RegisterType<ICamerasProvider, CamerasProvider>(typeof(CamerasProvider).FullName);
            dependencyFactory.RegisterType<IDiagnosticGatewayDataSource, CamerasProvider>("CamerasDataSource");

            dependencyFactory.RegisterType<IControllersSelect, ControllerSelect>();
            // Controllers get the same dual registration. Their "ControllersDataSource" key keeps
            // them apart from the cameras data source, which is registered under the same
            // interface.
            dependencyFactory.RegisterType<IControllersProvider, ControllersProvider>(typeof(ControllersProvider).FullName);
            dependencyFactory.RegisterType<IDiagnosticGatewayDataSource, ControllersProvider>("ControllersDataSource");

            dependencyFactory.RegisterType<IStoredProcedurePaginatedSelect, StoredProcedurePaginatedSelect>();
            dependencyFactory.RegisterType<IStoredProcedurePaginatedProvider, StoredProcedurePaginatedProvider>(typeof(StoredProcedurePaginatedProvider).FullName);

            dependencyFactory.RegisterType<IStoredProcedureDevicesSelect, StoredProcedureDevicesSelect>();
            dependencyFactory.RegisterType<IStoredProcedureDevicesProvider, StoredProcedureDevicesProvider>(typeof(StoredProcedureDevicesProvider).FullName);
            // Returning the factory lets further extension calls be chained after this one.
            return dependencyFactory;
        }
    }
}
