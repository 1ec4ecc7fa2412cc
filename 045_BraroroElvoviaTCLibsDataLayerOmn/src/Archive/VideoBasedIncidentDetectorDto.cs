namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// VideoBasedIncidentDetectorDto.
    /// </summary>
    /// <seealso cref="BaseDto" />
    public class VideoBasedIncidentDetectorDto : BaseDto
    {
        /// <summary>
        /// Gets or sets the ip.
        /// </summary>
        /// <value>
        /// The ip.
        /// </value>
        [MapToParameter]
        public string IP { get; set; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        [MapToParameter]
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the camera identifier.
        /// </summary>
        /// <value>
        /// The camera identifier.
        /// </value>
        [MapToParameter]
        public int CameraId { get; set; }

        /// <summary>
        /// Gets or sets the arc identifier.
        /// </summary>
        /// <value>
        /// The arc identifier.
        /// </value>
        [MapToParameter]
        public int? ArcId { get; set; }

        /// <summary>
        /// Gets or sets the communications timeout.
        /// </summary>
        /// <value>
        /// The communications timeout.
        /// </value>
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        /// <summary>
        /// Gets or sets the disabled diagnostic status validation.
        /// </summary>
        /// <value>
        /// The disabled diagnostic status validation.
        /// </value>
        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }

        /// <summary>
        /// Gets or sets the GUI identifier.
        /// </summary>
        /// <value>
        /// The GUI identifier.
        /// </value>
        [MapToParameter]
        public string GuiId { get; set; }
    }
}
