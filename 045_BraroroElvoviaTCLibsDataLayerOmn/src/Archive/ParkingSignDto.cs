namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Parking guidance sign record; properties marked with the attribute take part in parameter
    /// mapping.
    /// </summary>
    public class ParkingSignDto : BaseDto
    {
        /// <summary>
        /// Gets or sets name of the image stored on parking sign.
        /// </summary>
        [MapToParameterAttribute]
        public string ParkingSignImageName { get; set; }

        /// <summary>
        /// Gets or sets id of the displayed parking sign.
        /// </summary>
        [MapToParameterAttribute]
        public int ParkingSignDisplayID { get; set; }

        /// <summary>
        /// Gets or sets text period in seconds.
        /// </summary>
        [MapToParameterAttribute]
        public int TextPeriod { get; set; }

        /// <summary>
        /// Nullable so that a missing timeout is stored as NULL.
        /// </summary>
        [MapToParameterAttribute]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameterAttribute]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
