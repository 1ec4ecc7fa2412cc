using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway
{
    /// <summary>
    /// Command that updates the status of a vehicle.
    /// </summary>
    public interface IVehicleStatusUpdate : ICommand<VehicleStatusUpdateDto>
    {
    }
}
