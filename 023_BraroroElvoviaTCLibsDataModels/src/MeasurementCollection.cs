/*
 * A serializable collection of measurements, built empty, from a sequence, or from a single item.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    [Serializable]
    public class MeasurementCollection : MessageCollectionBase<Measurement> {
        public MeasurementCollection() {
        }

        public MeasurementCollection(IEnumerable<Measurement> items)
            : base(items) {
        }

        public MeasurementCollection(Measurement item)
            : base(new[] { item }) {
        }
    }
}
