/*
 * Holds one notification type number for a group, which GroupProvider later casts to
 * NotificationType.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class GroupNotificationsDto
    {
        public int NotificationType { get; set; }
    }
}
