/*
 * Holds the samples attached to one classification, identified by UId.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    [Serializable]
    public class MeasurementClassificationData : ISampleList {
        public String UId { get; set; }
        public List<Sample> Samples { get; set; }
    }
}
