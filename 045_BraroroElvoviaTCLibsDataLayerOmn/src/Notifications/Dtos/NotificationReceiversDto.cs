/*
 * Holds one receiver user id; NotificationInsert sends a list of these as BigIntTable rows.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class NotificationReceiversDto
    {
        public int UserId { get; set; }
    }
}
