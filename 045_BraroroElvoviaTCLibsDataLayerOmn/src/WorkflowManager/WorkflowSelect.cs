/*
 * Builds the SQL that joins workflow templates to their tasks and optional registry actions in the
 * Omnia database, returning one row per template task. It filters by template ID, and by situation
 * type and subtype, when those are set.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class WorkflowSelect : QueryBase<Dto.WorkflowDto>, IWorkflowSelect
    {
        public int? WorkflowTemplateId { get; set; }

        public int? TypeId { get; set; }

        public int? SubTypeId { get; set; }

        public WorkflowSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Each optional filter is formatted straight into the text after WHERE 1=1, so a null
            // WorkflowTemplateId adds nothing.
            var query = new StringBuilder($"SELECT \r\n               t.[WorkflowTemplateID]\r\n              ,t.[SituationTypeId]\r\n              ,t.[SubSituationTypeId]\r\n              ,t.[PriorityLevelID]\r\n              ,t.[Description]\r\n              ,tk.TaskName,\r\n               tk.SkillsRequired,\r\n               tk.SystemFunction,\r\n               tk.Header,\r\n               tk.ActionID,\r\n               tk.Details,\r\n               tk.TaskID,\r\n               ra.Url\r\n               FROM [WM_Templates] t\r\n               INNER JOIN \r\n               [WM_TemplateTasks] tt ON t.WorkflowTemplateID = tt.WorkflowTemplateID\r\n               INNER JOIN \r\n               [WM_Tasks] tk ON tt.TaskID = tk.TaskID\r\n               LEFT JOIN \r\n               NM_RegistryActions ra ON tk.ActionID = ra.Id\r\n               \r\n               WHERE 1=1 {(WorkflowTemplateId.HasValue ? $"AND t.WorkflowTemplateID={WorkflowTemplateId}" : string.Empty)}");

            // The situation filter applies only when both TypeId and SubTypeId are set; either one
            // alone adds no condition.
            if (TypeId.HasValue)
            {
                if (SubTypeId.HasValue)
                {
                    query.Append($"AND SituationTypeId={TypeId} AND SubSituationTypeId={SubTypeId}");
                }
            }

            return query.ToString();
        }
    }
}
