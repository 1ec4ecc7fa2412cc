/*
 * Updates the schedule of an HTOver workflow through a stored procedure in the Omnia database.
 * Here the shared InstanceId is passed as the workflow instance ID, so the same base DTO field
 * feeds a different procedure parameter than in the task command.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class UpdateScheduleStatusHTOverWorkflowCmd : CommandBase<ScheduleHTOverWorkflowDto>
    {
        public UpdateScheduleStatusHTOverWorkflowCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ScheduleHTOverWorkflowDto dto)
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            link.AddParameter("@workflowInstanceID", dto.InstanceId);
            link.AddParameter("@scheduledHTOverTime", dto.ScheduledHTOverTime);
            link.AddParameter("@scheduledHTOverRequestJSON", dto.ScheduledHTOverRequestJSON);
            return "dbo.WM_UpdateScheduleStatusHTOverWorkflow";
        }
    }
}
