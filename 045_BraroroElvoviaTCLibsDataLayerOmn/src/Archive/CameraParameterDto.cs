/*
 * Adds the owning camera's Id, which CameraProvider groups parameter rows by.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class CameraParameterDto:BaseParameterDto
    {
        public int CameraID { get; set; }
    }

}
