/*
 * Reads user status rows from a parameterless stored procedure on the Omnia database and maps them
 * to UserStatus. The class is internal, so outside code reaches it through IUserStatusSelect.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;
    using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
    using System.Data;

    internal class UserStatusSelect : QueryBase<UserStatus>, IUserStatusSelect
    {
        public UserStatusSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // No parameters are added before the name is returned.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.WM_SelectUserStatusOfflineExpired";
        }
    }
}
