/*
 * Query contract for VehicleLinkedObjects that takes a nullable VehicleId as its input property.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.ApiGateway;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway
{
    public interface IVehicleLinkedObjectSelect:IQuery<VehicleLinkedObjects>
    {
         int? VehicleId { get; set; }
    }
}
