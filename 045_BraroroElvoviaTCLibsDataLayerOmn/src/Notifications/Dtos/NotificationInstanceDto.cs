/*
 * Carries one notification instance's ids, its start, acknowledgement and end times, and the users
 * who acknowledged or ended it, as plain settable properties behind INotificationInstanceDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Notifications.Queries.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class NotificationInstanceDto : INotificationInstanceDto
    {
        public int Id { get; set; }
        public int RecipientId { get; set; }
        public int NotificationId { get; set; }
        public System.DateTime StartTIme { get; set; }
        /// <summary>
        /// Non-nullable, so an unset time reads as DateTime.MinValue and an unset user id reads as
        /// 0, not null.
        /// </summary>
        public System.DateTime AckTIme { get; set; }
        public int AckUserId { get; set; }
        public System.DateTime EndTime { get; set; }
        public int EndUserId { get; set; }
    }
}
