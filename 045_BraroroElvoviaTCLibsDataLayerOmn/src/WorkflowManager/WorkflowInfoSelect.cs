/*
 * Reads workflow and task rows from a stored procedure on the Omnia database, filtered by three
 * optional values, and maps them to WorkflowInfoDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class WorkflowInfoSelect : QueryBase<WorkflowInfoDto>, IWorkflowInfoSelect
    {
        public WorkflowInfoSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public int? WorkflowInstanceId { get; set; }

        public int? TaskInstanceId { get; set; }

        /// <summary>
        /// Forwarded unchanged, with no unit conversion in this class.
        /// </summary>
        public int? TaskTimeoutSeconds { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // Each unset filter is sent as DBNull rather than left out; for example, setting only
            // TaskInstanceId = 5 sends DBNull, 5, DBNull. These names have no @ prefix.
            link.AddParameter("workflowInstanceId", this.WorkflowInstanceId != null ? (object)this.WorkflowInstanceId : System.DBNull.Value);
            link.AddParameter("taskInstanceId", this.TaskInstanceId != null ? (object)this.TaskInstanceId : System.DBNull.Value);
            link.AddParameter("taskTimeoutSeconds", this.TaskTimeoutSeconds != null ? (object)this.TaskTimeoutSeconds : System.DBNull.Value);
            return "dbo.WM_SelectWorkFlowInstances";
        }
    }
}
