/*
 * Parameter row for a parking house, adding its id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse
{
    public class ParkingHouseParameterDto : BaseParameterDto
    {
        public int ParkingHouseID { get; set; }
    }
}
