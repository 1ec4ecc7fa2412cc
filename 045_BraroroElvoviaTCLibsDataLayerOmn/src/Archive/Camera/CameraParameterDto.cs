/*
 * Parameter row for a camera, adding the camera's id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera
{
    public class CameraParameterDto : BaseParameterDto
    {
        public int CameraID { get; set; }
    }
}
