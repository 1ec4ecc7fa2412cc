/*
 * Holds a parking house's place counts and communication settings on top of the DeviceDtoBase
 * fields. The counts are non-nullable ints, while the timeout and the validation flag may be null.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse
{
    public class ParkingHouseDto : DeviceDtoBase
    {
        [MapToParameterAttribute]
        public int TotalPlaces { get; set; }

        [MapToParameterAttribute]
        public int ReservedPlaces { get; set; }

        [MapToParameterAttribute]
        public int NotReservedPlaces { get; set; }
        
        [MapToParameterAttribute]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameterAttribute]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
