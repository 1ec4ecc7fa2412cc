/*
 * Declares vehicle reads, either unfiltered or by external code with a nullable vehicle type. It
 * also declares two bool-returning updates, one for Vehicle and one for VehicleUser models.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Vehicles;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Vehicles
{
    public interface IVehicleAgent
    {
        IEnumerable<Vehicle> Select();

        IEnumerable<Vehicle> Select(string externalCode, int? vehicleType);

        bool Update(Vehicle vehicle);

        bool Update(VehicleUser vehicle);
    }
}
