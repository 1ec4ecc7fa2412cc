/*
 * Carries the LPR unit columns that the insert writes on top of the BaseDto fields.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class LprUnitDto : BaseDto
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
