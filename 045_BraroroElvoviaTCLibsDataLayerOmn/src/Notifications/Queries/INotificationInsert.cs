using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    /// <summary>
    /// Marks a command that inserts notification data.
    /// </summary>
    public interface INotificationInsert : ICommand
    {
    }
}
