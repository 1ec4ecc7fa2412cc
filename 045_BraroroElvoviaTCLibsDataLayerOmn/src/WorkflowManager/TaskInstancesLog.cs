/*
 * Appends one workflow task instance log entry through a stored procedure in the Omnia database.
 * Each DTO field is copied into a parameter without an SqlDbType hint, and nullable fields are
 * passed as their nullable values.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class TaskInstancesLog : CommandBase<TaskInstancesLogDTO>
    {
        public TaskInstancesLog(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(TaskInstancesLogDTO dto)
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            link.AddParameter("@taskInstanceId", dto.TaskInstanceId);
            link.AddParameter("@workflowInstanceId", dto.WorkflowInstanceId);
            link.AddParameter("@requestingUserId", dto.RequestingUserId);
            // Only StatusTime is sent as text, in the 24-hour yyyy-MM-dd HH:mm:ss form, which
            // drops fractional seconds. The other timestamps are passed as DateTime values.
            link.AddParameter("@statusTime", dto.StatusTime.ToString("yyyy-MM-dd HH:mm:ss"));
            link.AddParameter("@taskStatusId", dto.TaskStatusID);
            link.AddParameter("@assigneeId", dto.AssigneeId);
            link.AddParameter("@newAssigneeId", dto.NewAssigneeId);
            link.AddParameter("@timestampRequest", dto.TimestampRequest);
            link.AddParameter("@timestampResponse", dto.TimestampResponse);
            link.AddParameter("@response", dto.Response);
            link.AddParameter("@timeoutType", dto.TimeoutType);
            return "dbo.WM_InsertWorkflowTaskInstancesLog";
        }
    }
}
