/*
 * LPR unit device fields: the IP, Url and GuiId strings plus the nullable timeout and diagnostic
 * flag, each marked MapToParameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit
{
    public class LprUnitDto : DeviceDtoBase
    {
        [MapToParameter]
        public string IP { get; set; }
        [MapToParameter]
        public string Url { get; set; }
        [MapToParameter]
        public string GuiId { get; set; }

        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
