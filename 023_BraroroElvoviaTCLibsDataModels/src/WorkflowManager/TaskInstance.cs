/*
 * Serializable task record that combines task definition fields (name, required skills, system
 * function, action, header and details) with the state of one instance inside a workflow: times,
 * status, assignee, note, result and notification time.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    using System;

    [Serializable]
    public class TaskInstance
    {
        #region // DB properties

        public int TaskId { get; set; }

        public string TaskName { get; set; }

        public string SkillsRequired { get; set; }

        public string SystemFunction { get; set; }

        public string ActionUrl { get; set; }

        public string Header { get; set; }

        public int? ActionId { get; set; }

        public string Details { get; set; }

        #endregion // DB properties

        #region // new properties

        public int TaskInstanceId { get; set; }

        public int WorkflowInstanceId { get; set; }

        /// <summary>
        /// StartTime, EndTime, TaskResultId and NotificationTime are nullable, so they can stay
        /// null while unset, unlike the non-nullable ids around them.
        /// </summary>
        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public TaskStatus TaskStatusId { get; set; }

        public int AssigneeId { get; set; }

        public string Note { get; set; }

        public int? TaskResultId { get; set; }

        public DateTime? NotificationTime { get; set; }

        #endregion // new properties
    }
}
