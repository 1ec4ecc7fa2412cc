/*
 * Places a task in a workflow template with an OrderId and a Skippable flag; Timeout,
 * ReminderInterval and EscalationAfterReminders are nullable and stay null when not set.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    using System;

    [Serializable]
    public class TemplateTask
    {
        public int TemplateTaskId { get; set; }

        public int TaskId { get; set; }

        public int WorkflowTemplateId { get; set; }

        public int OrderId { get; set; }

        public bool Skippable { get; set; }

        public int? Timeout { get; set; }

        public int? ReminderInterval { get; set; }

        public int? EscalationAfterReminders { get; set; }
    }
}
