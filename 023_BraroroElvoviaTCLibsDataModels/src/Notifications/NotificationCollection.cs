/*
 * Serializable collection of Notification messages built on MessageCollectionBase. It can be
 * created empty, from a sequence, or from one item.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    [Serializable]
    public class NotificationCollection : MessageCollectionBase<Notification>
    {
        public NotificationCollection()
        {
        }

        public NotificationCollection(IEnumerable<Notification> items)
            : base(items)
        {
        }

        /// <summary>
        /// Wraps the single item in a one-element array for the base constructor.
        /// </summary>
        public NotificationCollection(Notification item)
            : base(new[] {item})
        {
        }
    }
}
