using Braroro.Elvovia.TC.Libs.DataModels.Notifications;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    /// <summary>
    /// Internal query for pending notification instances, bounded by a time window in minutes.
    /// </summary>
    internal interface IPendingNotificationInstance : IQuery<NotificationInstance>
    {
        /// <summary>
        /// Gets or sets retrive x min low time interval.
        /// </summary>
        int RetriveXMin { get; set; }
    }
}
