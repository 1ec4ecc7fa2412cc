using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    /// <summary>
    /// The select interface for select user roles.
    /// </summary>
    public interface IUserRolesSelect : IQuery<RoleDto>
    {
        /// <summary>
        /// Gets or sets users id filter.
        /// </summary>
        int UserId { get; set; }
    }
}
