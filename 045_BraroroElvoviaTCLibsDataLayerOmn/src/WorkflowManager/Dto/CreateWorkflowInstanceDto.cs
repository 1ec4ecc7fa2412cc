/*
 * Carries the fields of a new workflow instance from WorkflowManagerProvider.InstantiateWorkflow
 * to the insert command; OwnerId and AreaId may be null, and DeduplicationKey is the key that
 * ExistWorkflow looks up.
 */
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto
{
    public class CreateWorkflowInstanceDto
    {
        public int WorkflowTemplateId { get; set; }

        public string SourceId { get; set; }

        public int SourceTypeId { get; set; }

        public string SourceDescription { get; set; }

        public int? OwnerId { get; set; }

        public DateTime NotificationTime { get; set; }

        public int PriorityLevelId { get; set; }

        public int? AreaId { get; set; }

        public List<TaskInstance> TaskInstances { get; set; }

        public string DeduplicationKey { get; set; }
    }
}
