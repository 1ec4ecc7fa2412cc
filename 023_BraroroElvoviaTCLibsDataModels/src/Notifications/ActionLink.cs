/*
 * Describes a link with a URL, name and description, plus a nested Icon object instead of a Base64
 * icon string.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public class ActionLink
    {
        public int Id { get; set; }
        public string Url { get; set; }
        public Icon Icon { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
