using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Event collection message for PRIO notifications
    /// </summary>
    [DataContract, Serializable]
    public class EventCollection : IMessage
    {
        /// <summary>
        /// Events travel as one string rather than a list.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Events { get; set; }
    }
}
