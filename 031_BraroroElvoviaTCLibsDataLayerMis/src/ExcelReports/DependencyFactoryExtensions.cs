using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ExcelReports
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
        internal static IDependencyFactory UseDataLayerExcelReports(this IDependencyFactory dependencyFactory)
        {
            // SqlQueryExportProvider casts each query to SqlQueryExportSelect, so
            // IQuerySqlQueryExport must stay registered to that type.
            dependencyFactory.RegisterTypeAsSingleton<ISqlQueryExportProvider, SqlQueryExportProvider>("Mistic");

            // query commands
            dependencyFactory.RegisterType<IQuerySqlQueryExport, SqlQueryExportSelect>();

            return dependencyFactory;
        }
    }
}
