using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.WIM
{
    /// <summary>
    /// Represents a transaction
    /// </summary>
    public class WimTransaction : IMessage
    {
        /// <summary>
        /// Gets or sets the uid of the system the WIM device belongs to
        /// </summary>
        public string SystemUid { get; set; }

        /// <summary>
        /// Gets or sets the WIM unique id that creates this transaction
        /// </summary>
        public string WIMID { get; set; }

        /// <summary>
        /// Gets or sets the plate number
        /// </summary>
        public string PlateNumber { get; set; }

        /// <summary>
        /// Gets or sets the uid of the lane where the vehicle passed
        /// </summary>
        public string LaneId { get; set; }

        /// <summary>
        /// Gets or sets the confidence of the plate number recognition
        /// </summary>
        public float? PlateNumberConfidence { get; set; }

        /// <summary>
        /// Gets or sets when the transaction was generated
        /// </summary>
        public DateTime TransactionDateTime { get; set; }

        /// <summary>
        /// Gets or sets when the vehicle was detected by the passage detector
        /// Most cases, this corresponds to when the processing of image/weighting was launched
        /// </summary>
        public DateTime? DetectionDateTime { get; set; }

        /// <summary>
        /// Gets or sets a string identifying the transaction in the remote device
        /// </summary>
        public string TransactionId { get; set; }

        /// <summary>
        /// Gets or sets vehicle length, in [meters]. 1 place after the comma.
        /// </summary>
        public float? Length { get; set; }

        /// <summary>
        /// Gets or sets vehicle width, in [meters]. 1 place after the comma.
        /// </summary>
        public float? Width { get; set; }

        /// <summary>
        /// Gets or sets vehicle height, in [meters]. 1 place after the comma.
        /// </summary>
        public float? Height { get; set; }

        /// <summary>
        /// Gets or sets total span between first and last axles, in [meters]. 1 place after the comma.
        /// </summary>
        public float? TotalAxleSpan { get; set; }

        /// <summary>
        /// Gets or sets space between tyre of first axle and bumper, in [meters]. 1 place after the comma.
        /// </summary>
        public float? FrontBumberSpace { get; set; }

        /// <summary>
        /// Gets or sets space between tyre of last axle and bumper, in [meters]. 1 place after the comma.
        /// </summary>
        public float? RearBumberSpace { get; set; }

        /// <summary>
        /// Gets or sets gross weight, in [Kg]
        /// </summary>
        public float? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets maximum legal gross weight, in [Kg]
        /// </summary>
        public float? MaxGrossWeight { get; set; }

        /// <summary>
        /// Gets or sets temperature while passing, in [degrees Celsius]
        /// </summary>
        public float? Temperature { get; set; }

        /// <summary>
        /// Gets or sets speed, in [Km/h]
        /// </summary>
        public float? Speed { get; set; }

        /// <summary>
        /// Gets or sets vehicle class identifier
        /// </summary>
        public int? VehicleClass { get; set; }

        /// <summary>
        /// Gets or sets vehicle sub class identifier
        /// </summary>
        public int? VehicleSubClass { get; set; }

        /// <summary>
        /// Gets or sets axles information, with weight and spacing
        /// </summary>
        public List<WimTransactionAxle> Axles { get; set; }

        /// <summary>
        /// Gets or sets images of the vehicle
        /// </summary>
        public List<WimTransactionImage> Images { get; set; }

        /// <summary>
        /// Gets or sets legal status of the vehicle
        /// </summary>
        public List<WimTransactionLegalStatuses> LegalStatus { get; set; }

        /// <summary>
        /// Gets or sets the travel direction. This value is as set up on the WIM system
        /// and does not represent a physical representation of the direction. Some 
        /// systems may not use it at all
        /// </summary>
        public int Direction { get; set; }
    }
}
