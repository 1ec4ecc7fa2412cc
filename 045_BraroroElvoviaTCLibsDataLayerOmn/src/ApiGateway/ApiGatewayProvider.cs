/*
 * Serves vehicle-linked object lookups by handing a vehicle id to the injected select query and
 * returning the mapped rows as a list.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.TC.Libs.DataModels.ApiGateway;

    public class ApiGatewayProvider : IApiGatewayProvider
    {
        #region Private fields

        private readonly IDependencyResolver dependencyResolver;
        private readonly IVehicleLinkedObjectSelect vehicleLinkedObjectSelect;

        #endregion

        #region Constructors

        public ApiGatewayProvider(IDependencyResolver dependencyResolver,
            IVehicleLinkedObjectSelect vehicleLinkedObjectSelect)
        {
            this.dependencyResolver = dependencyResolver;
            this.vehicleLinkedObjectSelect = vehicleLinkedObjectSelect;
        }

        #endregion

        #region IApiGatewayProvider methods

        public List<VehicleLinkedObjects> GetVehicleLinkedObjects(int? vehicleId)
        {
            // The id must be set before Execute, because the query reads VehicleId when it builds
            // its stored procedure parameter.
            this.vehicleLinkedObjectSelect.VehicleId = vehicleId;
            // A null result from Execute becomes an empty list, so callers get a list in every
            // case.
            return this.vehicleLinkedObjectSelect.Execute()?.ToList() ?? new List<VehicleLinkedObjects>();
        }

        #endregion
    }
}
