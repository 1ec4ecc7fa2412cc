using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    /// <summary>
    /// The select interface for select area users.
    /// </summary>
    public interface IAreaUsersSelect : IQuery<UserDto>
    {
        /// <summary>
        /// Gets or sets area id filter.
        /// </summary>
        int AreaId { get; set; }
    }
}
