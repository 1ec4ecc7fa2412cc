/*
 * Tunnel record that adds a nullable communications timeout and a diagnostic validation flag, both
 * marked for parameter mapping.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Tunnel
{
    public class TunnelDto : DeviceDtoBase
    {
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
