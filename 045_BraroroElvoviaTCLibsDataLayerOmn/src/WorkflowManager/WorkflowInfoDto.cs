/*
 * Flat row for the workflow-instance query, holding workflow-level fields and task-level fields
 * side by side in one object.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using System;

    public class WorkflowInfoDto
    {
        public int WorkflowInstanceId { get; set; }

        public int WorkflowTemplateId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public string SourceId { get; set; }

        public int SourceTypeId { get; set; }

        public string SourceDescription { get; set; }

        public int OwnerId { get; set; }

        public DateTime NotificationTime { get; set; }

        public int PriorityLevelId { get; set; }

        public int AreaId { get; set; }

        public int TaskId { get; set; }

        public string TaskName { get; set; }

        public string SkillsRequired { get; set; }

        public string SystemFunction { get; set; }

        public string Header { get; set; }

        public int? ActionId { get; set; }

        public string Details { get; set; }

        public int TaskInstanceId { get; set; }

        /// <summary>
        /// The Task-prefixed time fields mirror the workflow's StartTime, EndTime and
        /// NotificationTime at task level, except that TaskNotificationTime is nullable while
        /// NotificationTime is not.
        /// </summary>
        public DateTime TaskStartTime { get; set; }

        public DateTime? TaskEndTime { get; set; }

        public int TaskStatusId { get; set; }

        public int AssigneeId { get; set; }

        public string Note { get; set; }

        public int? TaskResultId { get; set; }

        public DateTime? TaskNotificationTime { get; set; }
    }
}
