/*
 * Holds an action that points to a notification and an action template by integer id, with its
 * URL, name and Base64 icon text.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public class ActionInstance
    {
        public int Id { get; set; }
        public int NotificationId { get; set; }
        public int ActionTemplateId { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        public string IconBase64 { get; set; }
    }
}
