using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
    /// <summary>
    /// Dependency factory extension to inject types.
    /// </summary>
    internal static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Configures the dependency for the the data layer.
        /// </summary>
        /// <param name="dependencyFactory">The dependency factory.</param>
        /// <returns>The modified dependency factory.</returns>
        internal static IDependencyFactory UseDataLayerDiagnostic(this IDependencyFactory dependencyFactory)
        {
            //// mappings
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, DiagnosticMappings>(typeof(DiagnosticMappings).FullName);

            // Both registrations are named. The mapping config uses its full type name, so configs
            // from other areas stay distinct. The provider uses "Mistic", so it resolves only for
            // that name.
            dependencyFactory.RegisterTypeAsSingleton<IDiagnosticProvider, DiagnosticProvider>("Mistic");
            return dependencyFactory;
        }
    }
}
