/*
 * Registers the vehicle data-layer types with the dependency factory and returns the same factory
 * so calls can be chained. The mapping profile is a named singleton, the provider is registered
 * under its own full type name, and the select and update commands are registered behind their
 * query and command interfaces.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Vehicles;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
	/// <summary>
	/// Extension methods for <see cref="IDependencyFactory"/>
	/// </summary>
	internal static class DependencyFactoryExtensions
	{
		/// <summary>
		/// Register types specific for domain layer
		/// </summary>
		internal static IDependencyFactory UseDataLayerVehicles(this IDependencyFactory dependencyFactory)
		{
			dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, VehiclesMappings>(typeof(VehiclesMappings).FullName);

			dependencyFactory.RegisterType<IVehicleProvider, VehicleProvider>(typeof(VehicleProvider).FullName);

			// VehiclesSelect is registered twice so that it resolves both as the generic vehicle
			// query and as IVehiclesSelect, which is the type VehicleProvider takes.
			dependencyFactory.RegisterType<IQuery<VehicleDto>, VehiclesSelect>();
			dependencyFactory.RegisterType<IVehiclesSelect, VehiclesSelect>();

			dependencyFactory.RegisterType<IUpdateCommand<VehicleDto>, VehicleUpdate>();

			dependencyFactory.RegisterType<IUpdateCommand<VehicleUserDto>, VehicleUserUpdate>();
			return dependencyFactory;
		}
	}
}
