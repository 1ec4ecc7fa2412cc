/*
 * Holds a notification id paired with one recipient id.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class NotificationInsertResultDto : INotificationDto
    {
        public int NotificationId { get; set; }
        public int RecipientId { get; set; }
    }
}
