/*
 * Environment sensor fields. The two nullable settings are marked MapToParameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class EnvironmentSensorDto: BaseDto
    {
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }
        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
