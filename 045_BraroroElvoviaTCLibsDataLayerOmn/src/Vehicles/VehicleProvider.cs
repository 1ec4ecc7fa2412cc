/*
 * Implements the vehicle provider over the Omnia commands. Select runs the vehicle query with its
 * filters set through a callback and maps the resulting DTOs to a list of Vehicle models. Each
 * Update overload maps its model to the matching DTO, passes it to the matching update command and
 * returns that command's result. All four dependencies are required at construction and are kept
 * for the provider's lifetime.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Vehicles;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
    public class VehicleProvider : DataLayer.Vehicles.IVehicleProvider
    {
		private readonly IVehiclesSelect query;
		private readonly IUpdateCommand<VehicleDto> updateVehicle;
		private readonly IUpdateCommand<VehicleUserDto> updateUserVehicle;
		private readonly IMapperResolver mapper;

		public VehicleProvider(IVehiclesSelect query, 
		    IUpdateCommand<VehicleDto> updateVehicle,
		    IUpdateCommand<VehicleUserDto> updateUserVehicle,
		    IMapperResolver mapper)
		{
			this.query = query ?? throw new ArgumentNullException(nameof(query));
			this.updateVehicle = updateVehicle ?? throw new ArgumentNullException(nameof(updateVehicle));
			this.updateUserVehicle = updateUserVehicle ?? throw new ArgumentNullException(nameof(updateUserVehicle));
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}
		
		/// <summary>
		/// The callback receives the query object and sets both filters on it before it runs; the
		/// cast expects that object to be an IVehiclesSelect. A null or blank externalCode and a
		/// null vehicleType are sent to the procedure as database null.
		/// </summary>
		public IEnumerable<Vehicle> Select(string externalCode, int? vehicleType)
		{
			return mapper.Map<List<Vehicle>>(
                query.Execute(q =>
                {
                     ((IVehiclesSelect)q).ExternalCode = externalCode;
                     ((IVehiclesSelect)q).VehicleType = vehicleType;
                }));
		}
        
        public bool Update(Vehicle vehicle)
        {
            return updateVehicle.Execute(this.mapper.Map<VehicleDto>(vehicle));
        }
        
        public bool Update(VehicleUser vehicle)
        {
            return updateUserVehicle.Execute(this.mapper.Map<VehicleUserDto>(vehicle));
        }
    }
}
