/*
 * Adds controller fields, each marked MapToParameter, to the device fields inherited from
 * DeviceDtoBase.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    public class ControllerDto : DeviceDtoBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerDto"/> class.
        /// </summary>
        public ControllerDto()
        {
        }

        /// <summary>
        /// The new modifier hides the base member of the same name, so code holding this object as
        /// DeviceDtoBase reads the base property, not this one.
        /// </summary>
        [MapToParameter]
        public new int? RoadsideUnitId { get; set; }

        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }

        [MapToParameter]
        public string IntersectionDescription { get; set; }
    }
}
