/*
 * Creates a workflow instance and its first tasks in one stored-procedure call on the Omnia
 * database. GetExecuteQuery puts the workflow header fields on the link as scalar parameters. It
 * then packs the task list into a DataTable, whose column layout CreateDataTable fixes, and sends
 * that table as one structured parameter before returning the procedure name.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;
    using System.Linq;

    public class InitWorkflow : CommandBase<CreateWorkflowInstanceDto>, IInsertCommand<CreateWorkflowInstanceDto>
    {
        public InitWorkflow(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(CreateWorkflowInstanceDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@WorkflowTemplateID", dto.WorkflowTemplateId, SqlDbType.Int);
            link.AddParameter("@SourceID", dto.SourceId, SqlDbType.VarChar);
            link.AddParameter("@SourceTypeID", dto.SourceTypeId, SqlDbType.Int);
            link.AddParameter("@SourceDescription", dto.SourceDescription, SqlDbType.VarChar);
            // OwnerId is added only when it has a value, so a null owner leaves @OwnerId out of
            // the call entirely; a null AreaId, by contrast, is sent explicitly as DBNull below.
            if (dto.OwnerId.HasValue)
            {
                link.AddParameter("@OwnerId", dto.OwnerId, SqlDbType.Int);
            }
            link.AddParameter("@NotificationTime", dto.NotificationTime, SqlDbType.DateTime);
            link.AddParameter("@PriorityLevelID", dto.PriorityLevelId, SqlDbType.Int);
            link.AddParameter("@AreaID", (object)dto.AreaId ?? System.DBNull.Value, SqlDbType.Int);
            link.AddParameter("@DeduplicationKey", dto.DeduplicationKey);

            var tbl = new DataTable();
            CreateDataTable(tbl);
            // A null TaskInstances list is skipped, and whether the list is null or empty, an
            // empty table is still sent as @TaskInstances.
            if (dto.TaskInstances != null && dto.TaskInstances.Any())
            {
                foreach (var task in dto.TaskInstances)
                {
                    // The values are positional and must follow CreateDataTable's column order.
                    // Each row gets TaskStatusID 1, the workflow's OwnerId as assignee and a null
                    // TaskResultID; for example, two tasks with owner 7 give two rows that both
                    // have assignee 7.
                    tbl.Rows.Add(task.TaskId, task.StartTime, task.EndTime, 1, dto.OwnerId, task.Note, null, task.NotificationTime, task.ActionUrl);
                }
            }
            link.AddParameter("@TaskInstances", tbl, SqlDbType.Structured);
          
            return "dbo.WM_CreateWorkflowInstance";
        }

        private void CreateDataTable(DataTable dt)
        {
            dt.Columns.Add("TaskID", typeof(int));
            dt.Columns.Add("StartTime", typeof(System.DateTime));
            dt.Columns.Add("EndTime", typeof(System.DateTime));
            dt.Columns.Add("TaskStatusID", typeof(int));
            dt.Columns.Add("AssigneeID", typeof(int));
            dt.Columns.Add("Note", typeof(string));
            dt.Columns.Add("TaskResultID", typeof(int));
            dt.Columns.Add("NotificationTime", typeof(System.DateTime));
            dt.Columns.Add("ActionUrl", typeof(string));
        }
    }
}
