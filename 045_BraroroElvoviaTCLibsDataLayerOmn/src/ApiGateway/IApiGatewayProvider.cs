/*
 * Declares a lookup of the objects linked to a vehicle; the vehicle id is nullable.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ApiGateway;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway
{
    public interface IApiGatewayProvider
    {
        List<VehicleLinkedObjects> GetVehicleLinkedObjects(int? vehicleId);
    }
}
