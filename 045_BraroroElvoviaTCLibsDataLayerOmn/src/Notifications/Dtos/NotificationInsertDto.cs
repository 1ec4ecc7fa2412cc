/*
 * Bundles a notification with its receiver list, passed together to NotificationInsert.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class NotificationInsertDto
    {
        public IEnumerable<NotificationReceiversDto> Receivers { get; set; }
        public NotificationDto Notification { get; set; }
    }
}
