/*
 * A parameter row for a parking house; ParkingHouseProvider groups these rows by ParkingHouseID.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ParkingHouseParameterDto : BaseParameterDto
    {
        public int ParkingHouseID { get; set; }
    }
}
