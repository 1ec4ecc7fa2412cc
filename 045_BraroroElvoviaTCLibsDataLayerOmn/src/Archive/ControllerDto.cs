/*
 * Extends the shared device DTO with three optional controller settings, each marked with
 * MapToParameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

    public class ControllerDto : BaseDto
    {
        [MapToParameter]
        public int? RoadsideUnitId { get; set; }
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }
        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
