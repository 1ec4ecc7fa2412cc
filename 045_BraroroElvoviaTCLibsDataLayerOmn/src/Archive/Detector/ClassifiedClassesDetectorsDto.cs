/*
 * Extends ClassifiedClassesBaseDto with the numeric DetectorId of a detector row.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class ClassifiedClassesDetectorsDto : ClassifiedClassesBaseDto
    {
        public int DetectorId { get; set; }
    }
}
