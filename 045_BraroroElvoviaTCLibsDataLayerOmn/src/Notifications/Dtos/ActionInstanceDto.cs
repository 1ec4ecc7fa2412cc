/*
 * Links one notification to an action template and holds the URL for that instance.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class ActionInstanceDto : INotificationDto
    {
        public int Id { get; set; }
        public int NotificationId { get; set; }
        public int ActionTemplateId { get; set; }
        public string Url { get; set; }
    }
}
