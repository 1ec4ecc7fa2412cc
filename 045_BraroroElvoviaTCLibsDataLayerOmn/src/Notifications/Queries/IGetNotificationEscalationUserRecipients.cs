/*
 * Query contract for the escalation user recipients of one notification; its only input is the
 * Notification property, and results are typed as NotificationUserRecipientDto.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public interface IGetNotificationEscalationUserRecipients : IQuery<NotificationUserRecipientDto>
    {
        /// <summary>
        /// Gets or sets notification.
        /// </summary>
        Notification Notification { get; set; }
    }
}
