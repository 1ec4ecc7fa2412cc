/*
 * Contract for each duplicate-events source; DuplicateEventsAgent calls every provider the manager
 * returns and merges their selections into one list.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public interface IDuplicateEventsProvider
    {
        IEnumerable<DuplicateEventsDataModel> Select(Int32 maxDistanceMeters);

        void AddHistoryEntry(DuplicateEventsNotificationHistoryEntryDataModel newEntry);

        void ClearHistory();
    }
}
