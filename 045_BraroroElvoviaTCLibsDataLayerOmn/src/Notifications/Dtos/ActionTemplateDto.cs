/*
 * Joins a template to an action and flattens the action's URL, icon and texts into Action-prefixed
 * fields. One row therefore holds the template link, the action and its icon details.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class ActionTemplateDto : INotificationDto
    {
        public int Id { get; set; }
        public int TemplateId { get; set; }
        public int ActionId { get; set; }
        public string ActionUrl { get; set; }
        public int? ActionIconId { get; set; }
        public string ActionIconBase64 { get; set; }
        public string ActionIconName { get; set; }
        public string ActionIconDescription { get; set; }
        public string ActionName { get; set; }
        public string ActionDescription { get; set; }
    }
}
