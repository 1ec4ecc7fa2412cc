/*
 * Carries the two event codes of a pair recorded in notification history.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager
{
    public class DuplicateEventsNotificationHistoryEntryDataModel
    {
        public string EventCodeA { get; set; }
        public string EventCodeB { get; set; }
    }
}
