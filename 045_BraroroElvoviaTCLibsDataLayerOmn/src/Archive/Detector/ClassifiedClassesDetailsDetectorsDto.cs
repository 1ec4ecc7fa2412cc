/*
 * Row shape pairing a class GUID with its description text.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class ClassifiedClassesDetailsDetectorsDto
    {
        public string Guid { get; set; }
        public string Value { get; set; }
    }
}
