/*
 * Holds one user id row returned by the user recipient queries.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class NotificationUserRecipientDto
    {
        public int UserId { get; set; }
    }
}
