/*
 * Reassigns a whole workflow instance through the Omnia stored procedure
 * dbo.WM_ChangeWorkflowAssignee. Both parameters are added to the link before the procedure name
 * is returned. CommandType is set to StoredProcedure so the name is executed directly.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class ChangeWorkflowAssigneeCmd : CommandBase<ChangeWorkflowAssigneeDto>
    {
        public ChangeWorkflowAssigneeCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ChangeWorkflowAssigneeDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@workflowInstanceId", dto.WorkflowInstanceId);
            link.AddParameter("@newUserId", dto.NewUserId);

            return @"dbo.WM_ChangeWorkflowAssignee";
        }
    }
}
