/*
 * Notification contact record holding names, SMS and email addresses, a per-channel enable flag
 * for each, and the names of the groups the contact belongs to.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

//ReSharper disable once CheckNamespace

namespace Braroro.Elvovia.TC.Libs.DataModels
{

    /// <summary>
    /// Represents a notification Contact 
    /// </summary>
    [DataContract]
    public class Contact
    {
        [DataMember(IsRequired = false)]
        public string Uid { get; set; }

        [DataMember(IsRequired = false)]
        public string FirstName { get; set; }

        [DataMember(IsRequired = false)]
        public string LastName { get; set; }

        [DataMember(IsRequired = false)]
        public string DisplayName { get; set; }

        [DataMember(IsRequired = false)]
        public string Sms { get; set; }

        [DataMember(IsRequired = false)]
        public string Email { get; set; }

        [DataMember(IsRequired = false)]
        public bool SmsEnabled { get; set; }

        [DataMember(IsRequired = false)]
        public bool EmailEnabled { get; set; }

        /// <summary>
        /// ReadOnlyCollection, so group membership is changed by assigning a new collection rather
        /// than by editing this one.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ReadOnlyCollection<string> Groups { get; set; }
        
    }
}
