namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Parking garage record; properties marked with the attribute take part in parameter mapping.
    /// </summary>
    public class ParkingHouseDto : BaseDto
    {
        /// <summary>
        /// Total count
        /// </summary>
        [MapToParameterAttribute]
        public int TotalPlaces { get; set; }

        /// <summary>
        /// Count of reserved places
        /// </summary>
        [MapToParameterAttribute]
        public int ReservedPlaces { get; set; }

        /// <summary>
        /// Count of not reserved places
        /// </summary> 
        [MapToParameterAttribute]
        public int NotReservedPlaces { get; set; }

        /// <summary>
        /// Nullable so that a missing timeout can be stored as NULL.
        /// </summary>
        [MapToParameterAttribute]
        public int? CommunicationsTimeout { get; set; }

        /// <summary>
        /// Nullable so that an unset flag can be stored as NULL.
        /// </summary>
        [MapToParameterAttribute]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
