/*
 * Describes a notification action: its URL, an optional icon id or Base64 icon data, and a name
 * and description.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class ActionDto : INotificationDto
    {
        public int Id { get; set; }
        public string Url { get; set; }
        public int? IconId { get; set; }
        public string IconBase64 { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
