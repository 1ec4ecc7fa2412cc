/*
 * Passes one user's id to the dbo.WM_UpdateUserStatusOffline stored procedure on the Omnia
 * database, taking a UserStatus object as input.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
    using System.Data;

    internal class UserStatusUpdate : CommandBase<UserStatus>
    {
        public UserStatusUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(UserStatus dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            // UserID is the only field read from the input, and it is bound explicitly as an input
            // int.
            link.AddParameter("@userID", dto.UserID, ParameterDirection.Input, SqlDbType.Int);
            return "dbo.WM_UpdateUserStatusOffline";
        }
    }
}
