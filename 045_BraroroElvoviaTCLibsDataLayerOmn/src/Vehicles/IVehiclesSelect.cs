using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
    /// <summary>
    /// This interface defines vehicle select.
    /// </summary>
    public interface IVehiclesSelect : IQuery<VehicleDto>
    {
        /// <summary>
        /// External code of the vehicle to look up.
        /// </summary>
        string ExternalCode { get; set; }

        /// <summary>
        /// Nullable vehicle type; null leaves the filter unset.
        /// </summary>
        int? VehicleType { get; set; }
    }
}
