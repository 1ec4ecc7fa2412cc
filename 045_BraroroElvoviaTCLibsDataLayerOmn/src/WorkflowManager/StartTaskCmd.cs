/*
 * Calls the start-task stored procedure on the Omnia database for a single task instance,
 * identified by TaskInstanceId.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class StartTaskCmd : CommandBase<StartTaskDto>
    {
        public StartTaskCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(StartTaskDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            // The id is the only parameter sent.
            link.AddParameter("@taskInstanceID", dto.TaskInstanceId);
            return "WM_StartTask";
        }
    }
}
