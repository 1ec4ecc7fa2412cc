using System;
using System.Data;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Runs a diagnostic gateway data source: a map view names a registered
    /// <see cref="IDiagnosticGatewayDataSource"/> (e.g. "CamerasDataSource"), any other query type
    /// names a stored procedure in the Omnia database.
    /// </summary>
    internal class DiagnosticGatewayProvider : IDiagnosticGatewayProvider
    {
        private readonly IDependencyResolver dependencyResolver;

        public DiagnosticGatewayProvider(IDependencyResolver dependencyResolver)
        {
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        public DataTable Select(string dataSource, QueryTypes queryType)
        {
            if (queryType == QueryTypes.MapViewQuery)
                return dependencyResolver.Resolve<IDiagnosticGatewayDataSource>(dataSource).Execute();

            var query = dependencyResolver.Resolve<IGenericStoredProcedureQuery>();
            query.StoredProcedure = dataSource;
            return query.Execute();
        }
    }
}
