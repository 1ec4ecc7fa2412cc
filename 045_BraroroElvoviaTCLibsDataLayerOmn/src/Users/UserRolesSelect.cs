/*
 * Reads a user's role assignments, each joined with its role's code and description.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users {
    public class UserRolesSelect : QueryBase<RoleDto>, IUserRolesSelect {
        public UserRolesSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper) {
            this.link.Database = "Omnia";
        }

        public int UserId { get; set; }

        protected override string GetExecuteQuery() {
            // One row comes back per assignment, so a role held in two areas appears twice. The
            // template and UserId are passed to the inherited overload, which fills its {0}
            // placeholder.
            return GetExecuteQuery(@"SELECT 
                ur.UserID,
                ur.RoleID,
                ur.AreaID,
                r.Code,
                r.Description
            FROM [dbo].[UserRole] ur
            JOIN [dbo].[Roles] r ON r.RoleID = ur.RoleID
            WHERE UserID = {0}", UserId);
        }

    }
}
