/*
 * Provides the shared id, name and description as the base for the notification lookup-type DTOs.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public abstract class GenericTypeDto : INotificationDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
