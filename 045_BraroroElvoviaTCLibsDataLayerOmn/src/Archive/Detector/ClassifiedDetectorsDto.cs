/*
 * Extends the classification row with the id of the detector that shares its parameter.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Archive; 

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class ClassifiedDetectorsDto : DataLayer.Omnia.Archive.DetectionUnit.ClassifiedDetectionUnitDto
    {
        public int DetectorId { get; set; }
    }
}
