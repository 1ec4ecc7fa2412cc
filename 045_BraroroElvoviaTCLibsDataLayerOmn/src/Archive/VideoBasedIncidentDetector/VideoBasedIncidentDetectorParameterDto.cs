/*
 * Parameter row for a video based incident detector, adding its VbidUnit id to BaseParameterDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector
{
    public class VideoBasedIncidentDetectorParameterDto : BaseParameterDto
    {
        public int VbidUnitID { get; set; }
    }
}
