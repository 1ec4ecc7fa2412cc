/*
 * Parameter row for a controller, adding the controller's id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    public class ControllerParameterDto : BaseParameterDto
    {
        public int ControllerID { get; set; }
    }
}
