/*
 * One row of the WorkflowSelect query: the template columns repeat for each of its tasks, ActionID
 * is nullable, and Url comes from a left join, so it is null when no action matches.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto
{
    public class WorkflowDto
    {
        public int WorkflowTemplateId { get; set; }

        public int SituationTypeId { get; set; }

        public int SubSituationTypeId { get; set; }

        public int PriorityLevelId { get; set; }

        public string Description { get; set; }

        public int TaskID { get; set; }

        public string TaskName { get; set; }

        public string SkillsRequired { get; set; }

        public string SystemFunction { get; set; }

        public string Header { get; set; }

        public int? ActionID { get; set; }

        public string Details { get; set; }

        public string Url { get; set; }
    }
}
