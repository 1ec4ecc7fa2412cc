/*
 * Adds the sign panel settings to BaseDto, each marked MapToParameter; the nullable ones may be
 * absent.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class VariableMessageSignDto : BaseDto
    {
        [MapToParameter]
        public int PanelWidth { get; set; }

        [MapToParameter]
        public int PanelHeight { get; set; }

        [MapToParameter]
        public string PanelURL { get; set; }

        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
