/*
 * Builds log records of workflow and task instance events. GetLogInstance picks the record shape:
 * with no task instance id it logs the workflow instance itself, using its owner as assignee;
 * otherwise it finds that task among the workflow's tasks and logs the task. Each record is
 * stamped with the local time at creation and copies the request, response and timeout details
 * passed in. The builders return new objects and leave the instance they are called on unchanged,
 * so an empty instance can serve to call them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    [Serializable]
    public class LogWorkflowTaskInstances
    {
        public LogWorkflowTaskInstances()
        {

        }

        /// <summary>
        /// Each builder sets exactly one of TaskInstanceId and WorkflowInstanceId and leaves the
        /// other null; workflow records also leave TaskStatusID null.
        /// </summary>
        public Int32? TaskInstanceId { get; set; }
        public Int32? WorkflowInstanceId { get; set; }
        public DateTime StatusTime { get; set; }
        public Nullable<int> TaskStatusID { get; set; }
        public Int32 AssigneeId { get; set; }
        public Int32? RequestingUserId { get; set; }
        public Int32? NewAssigneeId { get; set; }
        public DateTime? TimestampRequest { get; set; }
        public DateTime? TimestampResponse { get; set; }
        public Int32? Response { get; set; }
        public String TimeoutType { get; set; }


        public LogWorkflowTaskInstances GetLogInstance(Int32? taskInstanceId, WorkflowInstance wi, Int32? requestingUserId, Int32? newAssigneeId, DateTime? timestampRequest = null, DateTime? timestampResponse = null, Int32? response = null, string timeoutType = null)
        {
            // When an id is given, FirstOrDefault returns null if no task of wi has it, and
            // GetLogTaskInstances then reads members of that task, so the id must belong to one of
            // wi's tasks.
            if (taskInstanceId == null)
            {
                // Background Task upon the Workflow instance
                return GetLogWorkflowInstances(wi.WorkflowInstanceId, wi.OwnerId, requestingUserId, newAssigneeId, timestampRequest, timestampResponse, response, timeoutType);
            }
            else
            {
                // Specific Task instance related to a given Workflow instance
                return GetLogTaskInstances(wi.Tasks.FirstOrDefault(x => x.TaskInstanceId == taskInstanceId.Value), requestingUserId, newAssigneeId, timestampRequest, timestampResponse, response, timeoutType);
            }

        }

        public LogWorkflowTaskInstances GetLogTaskInstances(TaskInstance ti, Int32? requestingUserId, Int32? newAssigneeId, DateTime? timestampRequest = null, DateTime? timestampResponse = null, Int32? response = null, string timeoutType = null)
        {
            // StatusTime is local time from DateTime.Now, not UTC, and TaskStatusID is the task's
            // status cast to int.
            return new LogWorkflowTaskInstances
            {
                TaskInstanceId = ti.TaskInstanceId,
                StatusTime = DateTime.Now,
                TaskStatusID = (int)ti.TaskStatusId,
                AssigneeId = ti.AssigneeId,
                RequestingUserId = requestingUserId,
                NewAssigneeId = newAssigneeId,
                TimestampRequest = timestampRequest,
                TimestampResponse = timestampResponse,
                Response = response,
                TimeoutType = timeoutType
            };
        }

        public LogWorkflowTaskInstances GetLogWorkflowInstances(Int32 workflowInstanceId, Int32 assigneeId, Int32? requestingUserId, Int32? newAssigneeId, DateTime? timestampRequest = null, DateTime? timestampResponse = null, Int32? response = null, string timeoutType = null)
        {
            return new LogWorkflowTaskInstances
            {
                WorkflowInstanceId = workflowInstanceId,
                StatusTime = DateTime.Now,
                AssigneeId = assigneeId,
                RequestingUserId = requestingUserId,
                NewAssigneeId = newAssigneeId,
                TimestampRequest = timestampRequest,
                TimestampResponse = timestampResponse,
                Response = response,
                TimeoutType = timeoutType
            };
        }
    }
}
