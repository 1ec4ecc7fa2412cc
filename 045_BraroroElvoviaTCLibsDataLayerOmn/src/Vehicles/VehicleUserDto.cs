/*
 * Pairs a vehicle's external code with a user name for the user-assignment update.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Vehicles
{
	public class VehicleUserDto
	{
		public string ExternalCode { get; set; }

		public string UserName { get; set; }
	}
}
