/*
 * Holds one classification row read from CD_Classes: its GUID, parameter id and progress id.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    public class ClassifiedDetectionUnitDto
    {
        public string Guid { get; set; }
        public int ParameterId { get; set; }
        public int ProgressId { get; set; }
    }
}
