/*
 * Serializable collection of Notification items, built empty or from an existing sequence.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [Serializable]
    public class NotificationCollection : MessageCollectionBase<Notification>
    {
        #region public …

        public NotificationCollection()
        {
        }

        /// <summary>
        /// Hands the sequence to the base class constructor.
        /// </summary>
        public NotificationCollection(IEnumerable<Notification> items) : base(items)
        {
        }

        #endregion // public …
    }
}
