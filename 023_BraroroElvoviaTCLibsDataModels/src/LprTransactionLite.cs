/*
 * Describes a plate-recognition transaction: camera, plate details, detection and transaction
 * times, confidence, and a plate image with its coordinates as text. String fields default to
 * empty, while the image and coordinates start as null.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    public class LprTransactionLite : IMessage {
        public Int64 Id { get; set; }
        public String CameraId { get; set; } = String.Empty;
        public String PlateNumber { get; set; } = String.Empty;
        public String PlateType { get; set; } = String.Empty;
        public String PlateCountry { get; set; } = String.Empty;
        public DateTime TransactionDateTime { get; set; }
        public DateTime DetectionDateTime { get; set; }
        public String TransactionId { get; set; } = String.Empty;
        public Int32 Confidence { get; set; }
        public Boolean PlateRecognition { get; set; }

        public byte[] PlateImage { get; set; }
        public String PlateCoordinates { get; set; }
    }
}
