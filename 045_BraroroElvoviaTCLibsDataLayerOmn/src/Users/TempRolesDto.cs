/*
 * Role row of a temporary role request, holding the permission and area ids copied from a
 * RequestRole by an explicit conversion.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public class TempRolesDto
    {
        public int PermissionId { get; set; }

        public int AreaId { get; set; }

        public static explicit operator TempRolesDto(RequestRole requestRole)
        {
            return new TempRolesDto()
            {
                PermissionId = requestRole.PermissionId,
                AreaId = requestRole.AreaId,
            };
        }
    }
}
