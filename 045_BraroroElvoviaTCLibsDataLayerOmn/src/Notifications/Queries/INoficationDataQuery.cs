using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    /// <summary>
    /// Internal query for notification data; being a HashSet, the id set holds no duplicate ids.
    /// </summary>
    internal interface INoficationDataQuery : IQuery<NotificationData>
    {
        /// <summary>
        /// Gets or sets list of notification ids.
        /// </summary>
        HashSet<int> NotificationIds { get; set; }
    }
}
