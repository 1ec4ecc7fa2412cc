/*
 * Marker interface that groups the notification DTOs as mapping receivers for the mapper.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    public interface INotificationDto : IMappingReceiver
    {
    }
}
