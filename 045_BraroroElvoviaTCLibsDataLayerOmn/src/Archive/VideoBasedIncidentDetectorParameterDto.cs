/*
 * Parameter key/value row the provider groups by VbidUnitID onto matching assets.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class VideoBasedIncidentDetectorParameterDto : BaseParameterDto
    {
        public int VbidUnitID { get; set; }
    }
}
