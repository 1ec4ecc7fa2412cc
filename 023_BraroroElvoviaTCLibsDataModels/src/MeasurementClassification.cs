/*
 * Describes a measurement classification with its identifiers, description, type and parameter
 * list.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    [Serializable]
    public class MeasurementClassification : IMessage {
        public String Uid { get; set; }
        public Int32 Id { get; set; }
        public String ExternalId { get; set; }
        public String Description { get; set; }
        public MeasurementClassificationType Type { get; set; }
        public List<Parameter> Parameters { get; set; }
    }
}
