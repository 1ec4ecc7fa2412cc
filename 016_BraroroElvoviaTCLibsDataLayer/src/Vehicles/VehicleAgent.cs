/*
 * Reads and updates vehicles across all registered vehicle providers, guarding each call with a
 * check that providers exist. The parameterless Select is the filtered Select with both filters
 * null.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels.Vehicles;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Vehicles
{
    public class VehicleAgent : IVehicleAgent
    {
        private readonly IDataProviderManager providerManager;

        public VehicleAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<Vehicle> Select()
        {
            return Select(externalCode: null, vehicleType: null);
        }

        /// <summary>
        /// The guard's message lambda names the provider interface. Results from all providers are
        /// merged and passed through WhereNotNull.
        /// </summary>
        public IEnumerable<Vehicle> Select(string externalCode, int? vehicleType)
        {
            return providerManager
                .GetProviders<IVehicleProvider>()
                .NotNullOrEmpty(() => $"Not providers found for {typeof(IVehicleProvider).FullName}")
                .SelectManySafe(p => p.Select(externalCode, vehicleType))
                .WhereNotNull();
        }

        /// <summary>
        /// True only if every provider's update succeeded, as Min over bools yields false when any
        /// is false. The vehicle-user overload below combines results the same way.
        /// </summary>
        public bool Update(Vehicle vehicle)
        {
            return providerManager
                .GetProviders<IVehicleProvider>()
                .NotNullOrEmpty(() => $"Not providers found for {typeof(IVehicleProvider).FullName}")
                .Min(p => p.Update(vehicle));
        }

        public bool Update(VehicleUser vehicle)
        {
            return providerManager
                .GetProviders<IVehicleProvider>()
                .NotNullOrEmpty(() => $"Not providers found for {typeof(IVehicleProvider).FullName}")
                .Min(p => p.Update(vehicle));
        }
    }
}
