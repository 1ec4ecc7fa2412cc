using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Represents a set of contacts belonging to a particular notification group
    /// </summary>
    [DataContract]
    public class ContactGroup
    {
        [DataMember(IsRequired = false)]
        public string Uid { get; set; }

        /// <summary>
        /// Used for distinguishing Alarms, Events, etc
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        /// <summary>
        /// Template Email subject and message are being sent
        /// </summary>
        [DataMember(IsRequired = false)]
        public string EmailTemplate { get; set; }

        /// <summary>
        /// Contact uids in this group; this may be null when absent.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ReadOnlyCollection<string> Contacts { get; set; }

        /// <summary>
        /// Notification types this group receives; this may be null when absent.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ReadOnlyCollection<NotificationType> Notifications { get; set; }
        
    }
}
