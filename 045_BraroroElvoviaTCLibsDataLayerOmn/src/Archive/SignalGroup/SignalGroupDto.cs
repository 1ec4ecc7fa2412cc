using Braroro.Elvovia.TC.Libs.DataModels.Adapters;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup
{
    /// <summary>
    /// Dto containing signal data
    /// </summary>
    public class SignalGroupDto : DeviceDtoBase
    {

        /// <summary>
        /// Gets or sets uid of related controller
        /// </summary>
        public string ControllerUid { get; set; }

        /// <summary>
        /// Properties marked with this attribute are the ones the parameter adapters pick up.
        /// </summary>
        [MapToParameterAttribute]
        public int? ControllerId { get; set; }

        [MapToParameterAttribute]
        public int? ProgressId { get; set; }
        [MapToParameterAttribute]
        public string MaintenanceCode { get; set; }

        /// <summary>
        /// Nullable, so a missing priority is carried through as null.
        /// </summary>
        [MapToParameterAttribute]
        public int? ObjectPriorityId { get; set; }
    }
}
