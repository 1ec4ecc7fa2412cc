/*
 * Message collection of change notifications. Both constructors defer entirely to
 * MessageCollectionBase: one leaves it empty, the other seeds it with items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Collection of change notifications
    /// </summary>
    [DataContract]
    [CollectionDataContract(ItemName = nameof(ChangeNotification), IsReference = true)]
    [Serializable]
    public class ChangeNotificationCollection : MessageCollectionBase<ChangeNotification>
    {
        public ChangeNotificationCollection()
        {
        }
        
        public ChangeNotificationCollection(IEnumerable<ChangeNotification> items) : base(items)
        {
        }
    }
}
