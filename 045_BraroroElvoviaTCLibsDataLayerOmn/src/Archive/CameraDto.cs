namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Camera asset; members marked MapToParameter are carried as asset parameters when mapped to
    /// and from Asset.
    /// </summary>
    public class CameraDto : BaseDto
    {
        /// <summary>
        /// IP
        /// </summary>
        [MapToParameter]
        public string IP { get; set; }
        /// <summary>
        /// Url
        /// </summary>
        [MapToParameter]
        public string Url { get; set; }
        /// <summary>
        /// Height
        /// </summary>
        [MapToParameter]
        public int? Height { get; set; }
        /// <summary>
        /// PTZ
        /// </summary>
        [MapToParameter]
        public bool Ptz { get; set; }
        /// <summary>
        /// CommunicationsTimeout
        /// </summary>
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }
        /// <summary>
        /// CameraSource
        /// </summary>
        [MapToParameter]
        public string CameraSource { get; set; }
        /// <summary>
        /// LockedUserId
        /// </summary>
        [MapToParameter]
        public int? LockedUserId { get; set; }
        /// <summary>
        /// GuiId
        /// </summary>
        [MapToParameter]
        public string GuiId { get; set; }
        /// <summary>
        /// DisabledDiagnosticStatusValidation
        /// </summary>
        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
