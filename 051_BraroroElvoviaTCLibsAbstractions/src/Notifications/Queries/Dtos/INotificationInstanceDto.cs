namespace Braroro.Elvovia.TC.Libs.Abstractions.Notifications.Queries.Dtos
{
    /// <summary>
    /// A notification instance (one recipient's copy of a notification) as read by a data layer.
    /// </summary>
    public interface INotificationInstanceDto
    {
    }
}
