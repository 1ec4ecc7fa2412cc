/*
 * A parameter row for a parking sign, tied to its device through ParkingSignID.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ParkingSignParameterDto : BaseParameterDto
    {
        public int ParkingSignID { get; set; }
    }
}
