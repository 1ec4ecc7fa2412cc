/*
 * Holds a video-based incident detector's own fields on top of the shared device fields; the
 * insert and select commands map these seven properties to columns of matching names.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector
{
    public class VideoBasedIncidentDetectorDto : DeviceDtoBase
    {
        [MapToParameter]
        public string IP { get; set; }
        [MapToParameter]
        public string Url { get; set; }
        [MapToParameter]
        public int CameraId { get; set; }
        [MapToParameter]
        public int? ArcId { get; set; }
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }
        [MapToParameter]
        public string GuiId { get; set; }
        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }

    }
}
