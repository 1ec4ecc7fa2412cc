using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    /// <summary>
    /// Query that reports whether a notification already exists under a given de-duplication key.
    /// </summary>
    public interface IExistNotificationQuery : IQuery<ExistNotificationDto>
    {
        /// <summary>
        /// Gets or sets de-duplicaton key under which notifications will be checked.
        /// </summary>
        string DeduplicationKey { get; set; }
    }
}
