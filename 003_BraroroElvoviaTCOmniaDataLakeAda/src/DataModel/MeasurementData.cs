/*
 * Measurement record for one asset: UTC time, type, GUID, period and a list of classes, all kept
 * as text except the classes.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    public class MeasurementData : IData
    {
        public string MeasureTimeUTC { get; set; }
        public string Type { get; set; }
        public string GUID { get; set; }
        public string Period { get; set;}
        public List<ClassData> Classes { get; set; }
    }
}
