/*
 * Variable message sign record with all five fields marked for parameter mapping. Panel width and
 * height are plain ints that default to 0, while the timeout and the validation flag are nullable.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign
{
    public class VariableMessageSignDto : DeviceDtoBase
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
