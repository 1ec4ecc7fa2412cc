using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Notification Message
    /// </summary>
    [DataContract, Serializable]
    public class EmergencyNotification : IMessage
    {
        /// <summary>
        /// Asset the notification refers to
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssociatedAsset { get; set; }

        /// <summary>
        /// System the notification belongs to
        /// </summary>
        [DataMember(IsRequired = false)]
        public string AssociatedSystem { get; set; }

        /// <summary>
        /// Notification time stamp
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime StatusTime { get; set; }

        /// <summary>
        /// Carried as a plain int; 0 when absent.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int Action { get; set; }
    }
}
