namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.EnvironmentSensor
{
    /// <summary>
    /// Environment sensor fields; both properties are nullable and written as database nulls when
    /// unset.
    /// </summary>
    public class EnvironmentSensorDto : DeviceDtoBase
    {
        /// <summary>
        /// Gets or sets the communications timeout.
        /// </summary>
        /// <value>
        /// The communications timeout.
        /// </value>
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        /// <summary>
        /// Gets or sets the disable diagnostic status validation.
        /// </summary>
        /// <value>
        /// The disable diagnostic status validation.
        /// </value>
        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
