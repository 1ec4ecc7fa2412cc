/*
 * Parameter row for a parking sign, adding its id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign
{
    public class ParkingSignParameterDto : BaseParameterDto
    {
        public int ParkingSignID { get; set; }
    }
}
