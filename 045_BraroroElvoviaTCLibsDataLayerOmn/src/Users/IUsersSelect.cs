using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    /// <summary>
    /// The select interface for users select.
    /// </summary>
    public interface IUsersSelect : IQuery<UserDto>
    {
        /// <summary>
        /// Gets or sets user name option.
        /// </summary>
        string Username { get; set; }
    }
}
