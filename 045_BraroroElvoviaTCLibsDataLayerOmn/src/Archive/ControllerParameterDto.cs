/*
 * Row type for controller parameters, grouped by ControllerID in ControllerProvider.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ControllerParameterDto: BaseParameterDto
    {
        public int ControllerID { get; set; }
    }
}
