using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    /// <summary>
    /// Internal query that returns the full name of one user, chosen by user id.
    /// </summary>
    internal interface IFullnameQuery : IQuery<FullnameDto>
    {
        /// <summary>
        /// Gets or sets id of user.
        /// </summary>
        int UserId { get; set; }
    }
}
