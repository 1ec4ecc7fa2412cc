using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    /// <summary>
    /// Detector fields; the uid properties carry no MapToParameter mark, unlike the numeric ids.
    /// </summary>
    public class DetectorDto : DeviceDtoBase
    {
        /// <summary>
        /// Gets or sets the measurement station uid.
        /// </summary>
        /// <value>
        /// The measurement station uid.
        /// </value>
        public string MeasurementStationUid { get; set; }

        /// <summary>
        /// Gets or sets the detection unit uid.
        /// </summary>
        /// <value>
        /// The detection unit uid.
        /// </value>
        public string DetectionUnitUid { get; set; }

        /// <summary>
        /// Gets or sets the controller uid.
        /// </summary>
        /// <value>
        /// The controller uid.
        /// </value>
        public string ControllerUid { get; set; }

        /// <summary>
        /// Gets or sets the controller identifier.
        /// </summary>
        /// <value>
        /// The controller identifier.
        /// </value>
        [MapToParameter]
        public int? ControllerId { get; set; }

        /// <summary>
        /// Gets or sets the progress identifier.
        /// </summary>
        /// <value>
        /// The progress identifier.
        /// </value>
        [MapToParameter]
        public int? ProgressId { get; set; }

        /// <summary>
        /// Gets or sets the maintenance code.
        /// </summary>
        /// <value>
        /// The maintenance code.
        /// </value>
        [MapToParameter]
        public string MaintenanceCode { get; set; }

        /// <summary>
        /// Gets or sets the measurement station identifier.
        /// </summary>
        /// <value>
        /// The measurement station identifier.
        /// </value>
        [MapToParameter]
        public int? MeasurementStationId { get; set; }

        /// <summary>
        /// Gets or sets the detection unit identifier.
        /// </summary>
        /// <value>
        /// The detection unit identifier.
        /// </value>
        [MapToParameter]
        public int? DetectionUnitId { get; set; }

        /// <summary>
        /// Gets or sets the parking house identifier.
        /// </summary>
        /// <value>
        /// The parking house identifier.
        /// </value>
        [MapToParameter]
        public int? ParkingHouseId { get; set; }

        /// <summary>
        /// Gets or sets the time resolution.
        /// </summary>
        /// <value>
        /// The time resolution.
        /// </value>
        [MapToParameter]
        public int? TimeResolution { get; set; }

        /// <summary>
        /// Gets or sets the communications timeout.
        /// </summary>
        /// <value>
        /// The communications timeout.
        /// </value>
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        /// <summary>
        /// Gets or sets the disable diagnostic status validation.
        /// </summary>
        /// <value>
        /// The disable diagnostic status validation.
        /// </value>
        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }

        /// <summary>
        /// Lane number is nullable, so a detector without a lane stays null rather than zero.
        /// </summary>
        [MapToParameter]
        public int? LaneNumber { get; set; }
    }
}
