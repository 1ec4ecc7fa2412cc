/*
 * Records a detector's last measurement time together with a count of zeros.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Plausability
{
    public class DetectorPlausabilityStatus
    {
        public Int32 DetectorID { get; set; }
        public DateTime LastMeasureTime { get; set; }
        public Int32 CountLastZeros { get; set; }
    }
}
