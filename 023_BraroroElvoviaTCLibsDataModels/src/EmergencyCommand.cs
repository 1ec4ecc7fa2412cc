using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Command Message
    /// </summary>
    [DataContract, Serializable]
    public class EmergencyCommand : IMessage
    {
        /// <summary>
        /// Universe unique identification of the command
        /// </summary>
        [DataMember(IsRequired = false)]
        public string UId { get; set; }

        /// <summary>
        /// Universe unique identification of the command
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Id { get; set; }

        /// <summary>
        /// Asset the command was issued to
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssociatedAsset { get; set; }

        /// <summary>
        /// System the command belongs to
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssociatedSystem { get; set; }

        /// <summary>
        /// Command originator
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Owner { get; set; }

        /// <summary>
        /// Command issuing time
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime CommandTime { get; set; }

        /// <summary>
        /// Action, Delay and Duration are carried as plain ints; 0 when absent.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int Action { get; set; }

        [DataMember(IsRequired = false)]
        public int Delay { get; set; }

        [DataMember(IsRequired = false)]
        public int Duration { get; set; }
    }
}
