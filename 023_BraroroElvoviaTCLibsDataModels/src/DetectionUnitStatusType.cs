using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Detection state of a detection unit worked out from its detectors' measures (MVDS adapter):
    /// the resulting code and the counts it was taken from. Kept in the status map per unit and
    /// sent to the broker when the code changes.
    /// </summary>
    [DataContract, Serializable]
    public class DetectionUnitStatusType
    {
        [DataMember(IsRequired = false)]
        public string Code { get; set; }

        [DataMember(IsRequired = false)]
        public int DetectorFailures { get; set; }

        [DataMember(IsRequired = false)]
        public int FOMSum { get; set; }

        [DataMember(IsRequired = false)]
        public int RecoverySum { get; set; }

        [DataMember(IsRequired = false)]
        public int WorkSum { get; set; }

        [DataMember(IsRequired = false)]
        public int NumberOfDetectors { get; set; }

        [DataMember(IsRequired = false)]
        public int DurationMs { get; set; }

        /// <summary>
        /// Ticks of the latest measure the status was taken from.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long StartTime { get; set; }
    }
}
