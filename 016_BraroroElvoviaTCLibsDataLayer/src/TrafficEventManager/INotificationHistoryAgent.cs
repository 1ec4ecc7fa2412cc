/*
 * Declares reading, batch add-or-update and full clearing of notification history entries. The
 * batch method takes a read-only list, so one call writes many entries.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public interface INotificationHistoryAgent
    {
        IReadOnlyList<NotificationHistoryEntryDataModel> SelectHistory();

        void AddOrUpdateMany(IReadOnlyList<NotificationHistoryEntryDataModel> notificationHistoryEntries);

        void ClearHistory();
    }
}
