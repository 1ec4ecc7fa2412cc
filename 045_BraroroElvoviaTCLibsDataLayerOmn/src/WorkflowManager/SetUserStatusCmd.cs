/*
 * Sets a user's status through a stored procedure on the Omnia database and forwards every field
 * of SetUserStatusDto as a parameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class SetUserStatusCmd : CommandBase<SetUserStatusDto>
    {
        public SetUserStatusCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SetUserStatusDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@userID", dto.UserId);
            link.AddParameter("@userStatusID", dto.UserStatusId);
            // ExpiredTime is sent as @expirationMinutes and AddExpirationMinutes as
            // @addExpirationTime, so the property names and parameter names cross over; match them
            // by their order in this list.
            link.AddParameter("@expirationMinutes", dto.ExpiredTime);
            link.AddParameter("@addExpirationTime", dto.AddExpirationMinutes);
            link.AddParameter("@terminateUnavailability", dto.TerminateUnavailability);
            return "WM_SetUserStatus";
        }
    }
}
