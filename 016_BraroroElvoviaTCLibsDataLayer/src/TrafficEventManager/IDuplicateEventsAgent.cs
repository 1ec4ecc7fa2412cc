using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    /// <summary>
    /// Provides access to duplicate events information.
    /// </summary>
    public interface IDuplicateEventsAgent
    {
        /// <summary>
        /// Select duplicate events within given distance.
        /// </summary>
        IEnumerable<DuplicateEventsDataModel> Select(Int32 maxDistanceMeters);

        /// <summary>
        /// Records that the pair was notified, in every data source.
        /// </summary>
        void AddHistoryEntry(DuplicateEventsNotificationHistoryEntryDataModel newEntry);

        /// <summary>
        /// Removes the notification history from every data source.
        /// </summary>
        void ClearHistory();
    }
}
