/*
 * Reassigns a workflow task by running the Omnia stored procedure dbo.WM_ChangeTaskAssignee with
 * the task instance id and the new user id. GetExecuteQuery switches the link to stored-procedure
 * mode, so the string it returns is a procedure name rather than SQL text.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class ChangeTaskAssigneeCmd : CommandBase<ChangeTaskAssigneeDto>
    {
        public ChangeTaskAssigneeCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ChangeTaskAssigneeDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@taskInstanceId", dto.TaskInstanceId);
            link.AddParameter("@newUserId", dto.NewUserId);

            var query = @"dbo.WM_ChangeTaskAssignee";

            return query;
        }
    }
}
