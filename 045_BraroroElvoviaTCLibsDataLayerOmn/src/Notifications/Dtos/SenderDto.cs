/*
 * A sender with its own id, name and description, plus the fields of its joined sender type.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class SenderDto : GenericTypeDto, INotificationDto
    {
        public int TypeId { get; set; }
        public string TypeName { get; set; }
        public string TypeDescription { get; set; }
    }
}
