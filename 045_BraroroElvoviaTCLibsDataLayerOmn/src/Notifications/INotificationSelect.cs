using System.Collections.Generic;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    /// <summary>
    /// Query that returns notification dtos; implementations supply their own filters before
    /// Execute is called.
    /// </summary>
    public interface INotificationSelect
    {
        /// <summary>
        /// Execute the query.
        /// </summary>
        /// <returns>Returns notification dtos.</returns>
        IEnumerable<INotificationDto> Execute();
    }
}
