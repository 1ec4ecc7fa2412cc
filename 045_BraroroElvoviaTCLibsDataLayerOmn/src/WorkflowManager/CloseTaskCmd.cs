/*
 * Closes a workflow task by running the WM_CloseTask stored procedure in Omnia with the task
 * instance id, a result id and a note. The link is switched to stored-procedure mode, so the
 * returned name is executed as-is, without a schema prefix.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class CloseTaskCmd : CommandBase<CloseTaskDto>
    {
        public CloseTaskCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(CloseTaskDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@taskInstanceID", dto.TaskInstanceId);
            link.AddParameter("@resultID", dto.ResultId);
            link.AddParameter("@note", dto.Note);

            return $@"WM_CloseTask";
        }
    }
}
