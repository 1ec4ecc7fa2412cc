/*
 * Holds one entry for the workflow task instances log: task and workflow instance, status and its
 * time, assignees, request and response timestamps, response and timeout type. Most fields are
 * nullable; StatusTime and AssigneeId are not.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto
{
    public class TaskInstancesLogDTO
    {
        public int? TaskInstanceId { get; set; }

        public int? WorkflowInstanceId { get; set; }

        public DateTime StatusTime { get; set; }

        public int? TaskStatusID { get; set; }

        public int AssigneeId { get; set; }

        public int? RequestingUserId { get; set; }

        public int? NewAssigneeId { get; set; }

        public DateTime? TimestampRequest { get; set; }

        public DateTime? TimestampResponse { get; set; }

        public int? Response { get; set; }

        public string TimeoutType { get; set; }

    }
}
