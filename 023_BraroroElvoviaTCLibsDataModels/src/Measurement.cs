/*
 * Holds a measurement for an asset: its time, type, samples, classifications and matched assets.
 * It serves both as a timestamped message and as a sample list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    [Serializable]
    public class Measurement : IMessageTime, ISampleList {
        public String AssociatedAsset { get; set; }
        public DateTime MeasurementTime { get; set; }
        public MeasurementType Type { get; set; }
        public MeasurementDataType DataType { get; set; }
        public List<Sample> Samples { get; set; }
        public List<MeasurementClassificationData> Classifications { get; set; }
        public List<String> MatchedAssets { get; set; }

        /// <summary>
        /// This is an explicit interface member, so Time is visible only through IMessageTime and
        /// always mirrors MeasurementTime.
        /// </summary>
        DateTime IMessageTime.Time {
            get { return MeasurementTime; }
        }

        /// <summary>
        /// False for both a null and an empty classification list.
        /// </summary>
        public Boolean IsClassified {
            get { return Classifications != null && Classifications.Count > 0; }
        }

        /// <summary>
        /// Samples are listed with their zero-based index, as in "0: …, 1: …", and a null list
        /// prints as empty text.
        /// </summary>
        public override String ToString() {
            return $"AssociatedAsset {AssociatedAsset}, " +
                   $"Type {Type}, " +
                   $"DataType {DataType}, " +
                   $"MeasurementTime {MeasurementTime}. " +
                   $"Samples {(Samples == null ? null : String.Join(", ", Samples.Select((s, index) => $"{index}: {s}")))}";
        }
    }
}
