/*
 * Plain record of one historical measurement row. It holds a required date, step code and arc
 * identifier, then optional measured values such as flow, speed and variances, and an OpenLR
 * location string.
 */
#region Using

using System;

#endregion

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class MeasureHisDto
    {
        public DateTime Date { get; set; }
        public int StepCode { get; set; }
        public int? StepIndex { get; set; }
        public long ArcID { get; set; }
        public string ExternalID { get; set; }
        public double? Length { get; set; }
        public int? SpeedMax { get; set; }
        public double? Flow { get; set; }
        public double? T_time { get; set; }
        public double? Speed { get; set; }
        public double? Dens { get; set; }
        public int? NumSampleEval { get; set; }
        public double? FlowVar { get; set; }
        public double? TimeVar { get; set; }
        public double? FlowOnCap { get; set; }
        public string OpenLR { get; set; }
    }
}
