/*
 * Has the same three operations as INotificationHistoryAgent: read the history, add or update a
 * read-only batch of entries, and clear it all.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public interface INotificationHistoryProvider
    {
        IReadOnlyList<NotificationHistoryEntryDataModel> SelectHistory();

        void AddOrUpdateMany(IReadOnlyList<NotificationHistoryEntryDataModel> notificationHistoryEntries);

        void ClearHistory();
    }
}
