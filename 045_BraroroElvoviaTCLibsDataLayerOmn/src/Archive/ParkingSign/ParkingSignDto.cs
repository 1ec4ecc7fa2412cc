/*
 * Holds a parking sign's image name, display id and text period on top of the DeviceDtoBase
 * fields. It also carries an optional communications timeout and an optional diagnostic validation
 * flag.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign
{
    public class ParkingSignDto : DeviceDtoBase
    {
        [MapToParameterAttribute]
        public string ParkingSignImageName { get; set; }

        [MapToParameterAttribute]
        public int ParkingSignDisplayID { get; set; }

        [MapToParameterAttribute]
        public int TextPeriod { get; set; }

        [MapToParameterAttribute]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameterAttribute]
        public bool? DisabledDiagnosticStatusValidation { get; set; }
    }
}
