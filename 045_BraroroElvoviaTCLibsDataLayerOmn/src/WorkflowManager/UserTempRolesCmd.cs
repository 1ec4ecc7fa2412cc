/*
 * Stores a temporary user role request in the Omnia database through one stored procedure call.
 * The request and user IDs, timestamps, status and note are passed as scalar parameters, and the
 * requested area permissions are passed as a two-column table.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    internal class UserTempRolesCmd : CommandBase<UserTempRolesDto>
    {
        public UserTempRolesCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(UserTempRolesDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@RequestId", dto.RequestId);
            link.AddParameter("@RequestingUserId", dto.RequestingUserId);
            link.AddParameter("@UserId", dto.UserId);
            link.AddParameter("@RequestTimestamp", dto.RequestTimestamp);
            link.AddParameter("@ExpirationTime", dto.ExpirationTime);
            link.AddParameter("@ResponseTimestamp", dto.ResponseTimestamp);
            link.AddParameter("@RequestStatusId", dto.RequestStatusId);
            link.AddParameter("@Note", dto.Note);

            // Rows are added by position, so the column order and types (AreaId, then
            // PermissionId, both int) must stay in step with the table parameter the procedure
            // receives.
            DataTable userAreaPermissions = new DataTable();
            userAreaPermissions.Columns.Add("AreaId", typeof(int));
            userAreaPermissions.Columns.Add("PermissionId", typeof(int));

            // A null Roles list makes the comparison null, which counts as false. A null list and
            // an empty list therefore both skip the loop and send an empty table.
            if (dto.Roles?.Count > 0)
            {
                foreach (var role in dto.Roles)
                {
                    userAreaPermissions.Rows.Add(role.AreaId, role.PermissionId);
                }
            }

            link.AddParameter("@AreaPermissions", userAreaPermissions);


            return "InsertUserAreaPermissions";
        }
    }
}
